/*
 * Registers a statement type constructor in a Kablok runtime environment and, when its body runs,
 * seeds that environment with several rule bindings. Install declares the VjStatement type and
 * binds a new QueryTypeConstructor under the given functor, and the constructor also binds itself
 * under VjStatement. execbody defines the base rules, then the list rules, then TransAtom, forcing
 * each step before the next. The list rules evaluate DispatchQuery, which tests one keyword
 * against fourteen statement markers in a fixed order and builds a nested Segment list whose
 * length depends on which marker matched. match accepts only two-element compounds and binds their
 * parts to Statement and Expression.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex {
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
    /// <summary>
    /// Type constructor keyed on DoMarker, which is passed to the base, with VjStatement as its
    /// type. The env, globals and type fields it fills are inherited. execbody and the Define
    /// methods work on the env and globals passed to them, not on those fields.
    /// </summary>
    public class QueryTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Declares VjStatement as a type in env, then builds the constructor and binds it under
        /// functor, returning what defineVariable yields. Construction itself adds a VjStatement
        /// variable binding to env. After Install, env therefore holds the VjStatement type, a
        /// VjStatement variable and the functor binding, all pointing at the same setup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.declareType(StatementSymbols.VjStatement);
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryTypeConstructor(env, globals));
        }
        /// <summary>
        /// Runs the three definition steps in a fixed order: base rules, list rules, then
        /// TransAtom. forceAllSolutions is called on the first two results so each step's work is
        /// driven to completion before the next call starts. DefineListRules looks up
        /// DollarEmbeddedComments and, through DispatchQuery, Segment in this env. This class never
        /// binds either name, so both must already be bound when execbody runs.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            DefineBaseRules(env, globals).forceAllSolutions();
            DefineListRules(env, globals).forceAllSolutions();
            // TransAtom is bound without forcing and gets closure index 3. The other closures made
            // by this class use 0 for GetContinueLabel, 1 for SetEmbeddedComments and 2 for
            // GetEmbeddedComments, so each index appears once.
            env.defineVariable(StatementSymbols.TransAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(3, env, globals));
        }
        /// <summary>
        /// Binds EmbeddedComments to the value found under DollarEmbeddedComments, applied to
        /// DispatchQuery's result crossed with appendFunc onto nil, and forces that binding.
        /// DispatchQuery therefore runs here, at definition time, not when EmbeddedComments is used
        /// later. Next it binds SetEmbeddedComments to closure 1 and forces it. Last it returns the
        /// GetEmbeddedComments binding to closure 2 unforced, and execbody forces that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineListRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(DispatchQuery(env, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.SetEmbeddedComments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
            return env.defineVariable(StatementSymbols.GetEmbeddedComments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2, env, globals));
        }
        /// <summary>
        /// Chooses a Segment-list shape for a single keyword. The branches try MatchKeyword14 down
        /// to MatchKeyword1, then MatchEmptyForm. The first result that is not the theEmptyStream
        /// sentinel wins, so if a keyword passed two tests, the earlier branch would decide. The
        /// comparison is by object reference, so a failure counts only when it is that exact shared
        /// sentinel instance.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every branch tests this one value, the head of DoMarker. Each MatchKeyword method
            // accepts it either bare or wrapped as a typed expression.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp keyword = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.DoMarker).getHead();
            // Holds the latest match attempt. Each else-if reassigns it, so inside a taken branch
            // it is the result of that branch's own matcher.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // While branch, the first one tried.
            if ((object)(result = MatchKeyword14(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Reassigning env changes only this call's local parameter, because C# passes the
                // reference by value, so the caller's env is untouched. The frame used is the head
                // of the match result. Segment is then looked up in the extended environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Builds a two-element list and applies Segment to it. Traced: the innermost
                // Segment(nil) result is crossed with consFunc onto nil, giving a one-element
                // list. A second Segment(nil) result is consed in front of that, giving length 2.
                // The outer Segment is applied to the two-element list.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword13(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Try: the inner structure holds one Segment(nil) result consed onto nil, and the
                // outer Segment is applied to that one-element list.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword12(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Catch: three Segment(nil) results are consed in turn, ending at nil, giving a
                // three-element list for the outer Segment. The If and Do branches build this same
                // shape.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword11(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Finally: a two-element list of Segment(nil) results, the same shape as the
                // While, Synchronized, For and Switch branches.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword10(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // SynchronizedBlock: a two-element list, built as traced for While.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword9(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // If: a three-element list, the same nesting as Catch.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword8(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Do: a three-element list. MatchKeyword8 tests DoMarker itself, while the keyword
                // is DoMarker's head, so this branch succeeds only if that head equalp DoMarker or
                // is a typed expression wrapping it.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword7(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // For: a two-element list.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword6(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Switch: a two-element list.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword5(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Case is the only marker branch with no list wrapper: Segment is applied straight
                // to nil, so its result is Segment(nil) rather than Segment of a list.
                return env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword4(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // ClassDecl: a one-element list, the same shape as the Try, InterfaceDecl,
                // MethodDecl and LabelStatement branches.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword3(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // InterfaceDecl: a one-element list.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword2(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // MethodDecl: a one-element list.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchKeyword1(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // LabelStatement: a one-element list. This is the last marker test before the
                // catch-all.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)(result = MatchEmptyForm(keyword, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Catch-all: the result equals the Case branch, Segment applied directly to nil.
                // MatchEmptyForm never inspects the keyword. The trailing else returning
                // Globals.FALSE is reached only if the frame handed back, PairFrame.nil, is itself
                // the sentinel instance.
                return env.lookupVariable(StatementSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression. It ignores expr, env and globals and returns the incoming frame
        /// unchanged. DispatchQuery passes PairFrame.nil as that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        /// <summary>
        /// Succeeds by returning cframe unchanged, with no new bindings, when expr matches
        /// LabelStatementMarker. Otherwise it returns the theEmptyStream sentinel that
        /// DispatchQuery tests for by reference. MatchKeyword2 through MatchKeyword14 repeat this
        /// exact pattern, each with its own marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nested ifs mean failure needs both tests to fail. A bare equalp match skips the
            // second test entirely, and typedExpressionp is checked before getExpression is
            // called, so an expression that is not typed fails without being unwrapped.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.LabelStatementMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.LabelStatementMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Passing the frame back, rather than a fresh one, keeps any bindings the caller
            // already had. DispatchQuery always passes an empty one.
            return cframe;
        }
        /// <summary>
        /// Same test as MatchKeyword1, against MethodDeclMarker. On success DispatchQuery builds a
        /// one-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.MethodDeclMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.MethodDeclMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against InterfaceDeclMarker. It leads to a one-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.InterfaceDeclMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.InterfaceDeclMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against ClassDeclMarker. It leads to a one-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ClassDeclMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ClassDeclMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against CaseMarker. It leads to Segment applied directly to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CaseMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CaseMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against SwitchMarker. It leads to a two-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SwitchMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SwitchMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against ForMarker. It leads to a two-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword7(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ForMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.ForMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against DoMarker. It leads to a three-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword8(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.DoMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.DoMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against IfMarker. It leads to a three-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword9(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.IfMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.IfMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against SynchronizedBlockMarker. It leads to a two-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SynchronizedBlockMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.SynchronizedBlockMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against FinallyMarker. It leads to a two-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.FinallyMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.FinallyMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against CatchMarker. It leads to a three-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CatchMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.CatchMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against TryMarker. It leads to a one-element Segment list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.TryMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.TryMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test, against WhileMarker. DispatchQuery tries this matcher first, so it takes
        /// precedence over every other marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.WhileMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StatementSymbols.WhileMarker)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Binds ContinueLabelName to PrimitiveProcedures.m22978 and forces that binding. It then
        /// returns the GetContinueLabel binding to closure index 0 unforced, and execbody forces it
        /// right after this call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBaseRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(StatementSymbols.ContinueLabelName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)PrimitiveProcedures.m22978)).forceAllSolutions();
            return env.defineVariable(StatementSymbols.GetContinueLabel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0, env, globals));
        }
        /// <summary>
        /// Splits a form of exactly two elements into a fresh frame starting from PairFrame.nil:
        /// the first element is bound to Statement, the second to Expression. Any other length,
        /// such as empty, one or three, returns the theEmptyStream sentinel with no partial
        /// bindings. Example: a compound (x y) has length 2, so the frame holds Statement = x and
        /// Expression = y.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Checking the length first keeps the two car/cdr steps below from stepping past the
            // end of a shorter list.
            if (exp.Length() == 2) {
                // The code keeps addBinding's return value as the current frame, so bindings are
                // carried forward only through that reassignment. Dropping it would drop the
                // Statement binding from the returned frame.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Statement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // After one cdr, car is the second element. The binding again goes through the
                // reassigned frame.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // On success the result is the frame itself, used as a Flowable, so callers
                // compare it by reference against theEmptyStream just as DispatchQuery does for
                // its matchers.
                return frame;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes DoMarker to the base constructor, then fills the inherited env, globals and type
        /// fields.
        /// </summary>
        public QueryTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment, Zenletia.Kablok.Runtime.evaluator.Globals globalContext) : base(StatementSymbols.DoMarker) {
            env = environment;
            globals = globalContext;
            type = StatementSymbols.VjStatement;
            // As the last step, the new instance binds itself under VjStatement in the given
            // environment. Constructing one therefore changes that environment, even outside
            // Install.
            environment.defineVariable(StatementSymbols.VjStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
}
