/*
 * Registers a type constructor keyed on the try-declaration symbol and runs a short sequence of
 * comment-related phases around it. Define declares the statement type, then binds a new instance
 * under a caller-given functor, and the constructor also binds that instance under the
 * statement-type symbol. When the body runs, execbody builds the embedded-comments value from the
 * list that StatementSegments produces, then binds PhaseStream objects numbered 0, 1 and 2, in
 * that order. StatementSegments chooses a segment shape by testing a fixed chain of Match*
 * predicates against the head of the try-declaration symbol. The match override splits a compound
 * into a Block binding and a Catches segment through BindCatches.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// A TypeConstructor whose constructor symbol is TryDeclSymbol and whose type is
    /// VjStatementSymbol. The env and globals passed to the constructor are stored on the instance,
    /// and the Match* helpers all share the same signature of expression, frame, environment and
    /// globals.
    /// </summary>
    public class AppendRelation : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Returns whatever defineVariable yields for the functor binding, so a caller that needs
        /// the binding made may have to force the returned Flowable. After one call, the functor
        /// and VjStatementSymbol both name the same new instance in env, because the constructor
        /// makes the second binding itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs before the instance is constructed, so the type declaration for
            // VjStatementSymbol is in place before the constructor defines a variable under that
            // same symbol.
            env.declareType(StatementSymbols.VjStatementSymbol);
            // Construction happens inside the argument list, so the constructor's own
            // defineVariable on VjStatementSymbol completes before the functor is bound.
            return env.defineVariable(functor, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex.AppendRelation(env, globals));
        }
        /// <summary>
        /// Sets up four bindings in env, in a fixed order: EmbeddedComments, SetEmbeddedComments
        /// (phase 0) and GetEmbeddedComments (phase 1) through DefineCommentPhases, then
        /// TransSymbol (phase 2) here.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // DefineCommentPhases returns its last definition without forcing it. Forcing all
            // solutions here makes the GetEmbeddedComments binding before phase 2 is bound on the
            // next line.
            DefineCommentPhases(env, globals).forceAllSolutions();
            // The cast to Flowable picks which value defineVariable receives. Phase number 2 is
            // the last of the three PhaseStream objects this class creates.
            env.defineVariable(StatementSymbols.TransSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex.PhaseStream(2, env, globals));
        }
        /// <summary>
        /// Builds the embedded-comments value by crossing the StatementSegments result with
        /// appendFunc over nil, and passes that to the function bound to
        /// EmbeddedCommentsDeclSymbol. It binds the result as EmbeddedCommentsSymbol and forces it,
        /// then binds and forces phase 0 as SetEmbeddedCommentsSymbol. Each of the first two
        /// definitions is forced at once, so they are made in order before phase 1 is defined
        /// below. If StatementSegments returns Globals.FALSE, that value is what gets crossed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCommentPhases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.EmbeddedCommentsSymbol, (env.lookupVariable(StatementSymbols.EmbeddedCommentsDeclSymbol)).apply(StatementSegments(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.SetEmbeddedCommentsSymbol, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex.PhaseStream(0, env, globals))).forceAllSolutions();
            // Only this third definition is returned unforced. The caller, execbody, forces it, so
            // calling this method alone does not guarantee that GetEmbeddedCommentsSymbol is
            // bound.
            return env.defineVariable(StatementSymbols.GetEmbeddedCommentsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex.PhaseStream(1, env, globals));
        }
        /// <summary>
        /// Picks the first Match* predicate that accepts skey, testing them in the order written.
        /// It adjoins that predicate's result head to env as a frame, then applies the
        /// SegmentSymbol function to a list of Segment(nil) values. The length of that list depends
        /// on the branch. Lengths by branch are: While 2, Try 1, Catch 3, Finally 2,
        /// SynchronizedBlock 2, If 3, Do 3, For 2, Switch 2, Case 0, Class 1, Interface 1, Method
        /// 1, LabelStatement 1, Any 0. Globals.FALSE is returned when no predicate yields a
        /// non-empty result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StatementSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The key is the head of the same TryDeclSymbol this class passes to its base
            // constructor. Every branch below compares it against a statement symbol.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp skey = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.TryDeclSymbol).getHead();
            // Starts as null and is assigned inside each condition. A branch body only reads it
            // after its own matcher has returned something other than the empty stream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rslt = null;
            // Every matcher starts from the empty PairFrame.nil, so a successful match returns
            // that frame unchanged. Order matters: if skey matched both While and a later symbol,
            // only While would be used. Example: when skey equals CatchDeclSymbol, MatchWhile and
            // MatchTry return the empty stream and MatchCatch returns the frame, so the Catch
            // branch runs.
            if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchWhile(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The frame is adjoined before SegmentSymbol is looked up, so the lookups in the
                // return statement resolve through the extended environment. The same pattern
                // repeats in every branch.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // Each cross with consFunc conses a Segment(nil) result onto the tail built inside
                // it. Two nested crosses over nil therefore give a two-element list, and the outer
                // Segment application receives that list.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchTry(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The extended env applies only to this call, because env is a parameter and is
                // reassigned locally.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A single cross over nil gives a one-element list of Segment(nil) for the Try
                // shape.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchCatch(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // Catch is tested third, so it is reached only when skey is neither a While nor a
                // Try key.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // Three nested crosses give a three-element list. This is the same length as the
                // If and Do branches.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchFinally(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The Finally branch follows the same adjoin-then-lookup pattern as the branches
                // above.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // Two nested crosses give a two-element list for the Finally shape.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchSynchronizedBlock(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // Reached only after While, Try, Catch and Finally have all returned the empty
                // stream.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A two-element list of Segment(nil), built the same way as the While branch.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchIf(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The If branch, tested sixth.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // Three nested crosses give a three-element list for the If shape.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchDo(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The Do branch, tested after If.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A three-element list, the same shape as If and Catch.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchFor(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The For branch, tested after Do.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A two-element list of Segment(nil) for the For shape.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchSwitch(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The Switch branch, tested after For.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A two-element list of Segment(nil) for the Switch shape.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchCase(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // Case is the only declaration branch whose result involves no cross.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // Segment is applied directly to nil, a zero-element list, so this result differs
                // in length from every other declaration branch.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchClass(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // Class is the first of four consecutive branches that each produce a one-element
                // list.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A single cross over nil gives a one-element list for the Class shape.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchInterface(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The Interface branch, tested after Class.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A one-element list, the same as Class.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchMethod(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The Method branch, tested after Interface.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A one-element list, the same as Class and Interface.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchLabelStatement(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // The LabelStatement branch is the last one keyed on a specific symbol.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // A one-element list for the label shape.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply((env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (rslt = MatchAny(skey, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) {
                // MatchAny performs no comparison, so this branch accepts whatever key reached it.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rslt.getHead());
                // Like Case, this applies Segment directly to nil, giving a zero-element list.
                return (env.lookupVariable(StatementSymbols.SegmentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// The catch-all predicate. It ignores expr, env and globals and always hands back the
        /// frame it was given. That is why StatementSegments tests it last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Returning the input frame rather than the empty stream is what marks the match as
            // successful to the caller.
            return cframe;
        }
        /// <summary>
        /// Accepts expr when it equals LabelStatementSymbol, or when it is a typed expression whose
        /// inner expression equals that symbol. On success it returns cframe unchanged and adds no
        /// bindings. Otherwise it returns KStream.theEmptyStream, which StatementSegments treats as
        /// "try the next predicate". Each Match* predicate below follows this two-step test with
        /// its own symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check runs first. The typed-expression test on the next line is
            // reached only when this check fails, and getExpression is called only when
            // typedExpressionp is true, because of the short-circuit OR.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.LabelStatementSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.LabelStatementSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Reached after either form of match. The frame passes through untouched, so the
            // caller receives the same frame it supplied.
            return cframe;
        }
        /// <summary>
        /// Same test as MatchLabelStatement, against MethodDeclSymbol. A success leads
        /// StatementSegments to a one-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethod(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.MethodDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.MethodDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against InterfaceDeclSymbol. A success gives a one-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterface(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.InterfaceDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.InterfaceDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against ClassDeclSymbol. A success gives a one-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClass(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ClassDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ClassDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against CaseDeclSymbol. A success leads to Segment applied to nil, with no
        /// list elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CaseDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CaseDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against SwitchDeclSymbol. A success gives a two-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SwitchDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SwitchDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against ForDeclSymbol. A success gives a two-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ForDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ForDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against DoDeclSymbol. A success gives a three-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.DoDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.DoDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against IfDeclSymbol. A success gives a three-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.IfDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.IfDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against SynchronizedBlockDeclSymbol. A success gives a two-element segment
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSynchronizedBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SynchronizedBlockDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SynchronizedBlockDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against FinallyDeclSymbol. A success gives a two-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinally(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.FinallyDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.FinallyDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against CatchDeclSymbol. A success gives a three-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CatchDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CatchDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against TryDeclSymbol, the same symbol from which StatementSegments derives
        /// its key. A success gives a one-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.TryDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.TryDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Same test, against WhileDeclSymbol. StatementSegments tests this predicate first, and a
        /// success gives a two-element segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhile(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The plain equality check comes first, and the typed-expression check runs only if it
            // fails.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.WhileDeclSymbol)) 
                if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.WhileDeclSymbol)) 
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Returns the input frame unchanged on a match.
            return cframe;
        }
        /// <summary>
        /// Destructures an argument list into a frame: the first element becomes Block and the
        /// remaining elements become Catches. An empty list fails with the empty stream. Example:
        /// for (b c1 c2), the frame binds Block to b and Catches to a SegmentAtom over (c1 c2). For
        /// the one-element list (b), Catches is a SegmentAtom over nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Bindings are added to a fresh empty frame, so no bindings from the environment are
            // carried into the result.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compared by reference against Compound.nil. A nil argument list has no first element
            // to bind, so it is rejected.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first element is cast to Flowable so it can be stored as the Block binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.BlockSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Advances past the bound element, so everything after the first element goes to
                // BindCatches.
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The remaining list is passed as both exp and iseg.
            return BindCatches(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Adds one binding, CatchesSymbol, mapped to a SegmentAtom built over exp with a nil tail.
        /// The resulting frame is returned as the match result. No element of exp is inspected, so
        /// any remainder, including nil, succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame returned by addBinding is assigned back to cframe and returned, so the
            // caller receives the frame that holds both the Block and Catches bindings.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.CatchesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Passes TryDeclSymbol to the base TypeConstructor as this constructor's symbol.
        /// Constructing an instance also binds it in e as a side effect.
        /// </summary>
        public AppendRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(StatementSymbols.TryDeclSymbol) {
            // Stores the environment given at construction. It is a separate value from the env
            // parameters that execbody and the other methods receive.
            env = e;
            // Stores the globals given at construction.
            globals = g;
            // Sets the type to VjStatementSymbol, the same symbol that Define declares with
            // declareType before constructing.
            type = StatementSymbols.VjStatementSymbol;
            // Binds VjStatementSymbol to this instance in e. Every construction rebinds that
            // symbol to the newest instance.
            e.defineVariable(StatementSymbols.VjStatementSymbol, this);
        }
    }
}
