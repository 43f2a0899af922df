/*
 * Rewrites switch-case nodes of an s-expression tree using hand-written pattern matchers. Each
 * matcher checks a form's head symbol and binds pieces of the form into a Frame; the caller
 * adjoins that frame to the environment and rebuilds a new form from functions looked up there.
 * apply picks a clause by closureid. Ids 2 and 4 translate one case: they map a fresh id-3 closure
 * over its values (ComputeResultantValue), rewrite its body through TranslateCaseBody's ordered
 * pattern chain, and merge comment segments. Environment variables such as
 * GeneratedEmbeddedCommentsSegments carry results between these steps, so each must be defined
 * before it is set or read.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex {
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
    /// <summary>
    /// One class serves several closures. closureid chooses the clause apply runs, and the same
    /// instance is also the DelayedCallInterface target whose numbered labels call() and ifmethod
    /// dispatch back into these methods when a lazy match or a branch is resumed.
    /// </summary>
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// ComputeResultantValue hands both labels to an ifinternalfunction over IsDefaultCase's
        /// answer. Label 2596 yields the argument-free default form and label 2595 the typed value;
        /// any other label leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 2595:
                    // Builds (ForceType CurrentSwitchType X): the switch's current type and the
                    // value that MatchValueArgument bound to X are consed into a two-element
                    // argument list. A case value v under switch type T therefore becomes
                    // ForceType applied to (T v).
                    result = env.lookupVariable(StatementSymbols.ForceType).apply(env.lookupVariable(StatementSymbols.CurrentSwitchType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.XAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                case 2596:
                    // Applies PercentDefault to an empty list, so every default case yields the
                    // same argument-free form whatever X holds.
                    result = env.lookupVariable(StatementSymbols.PercentDefault).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Accepts an argument list of exactly one element naming the target language, either as
        /// the symbol itself or as a typed expression wrapping it. On success it returns a frame;
        /// on failure it returns the empty stream, which apply treats as no match and hands to its
        /// exp-based failure handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCSharpArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom language, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty frame and never adds to it; this matcher only accepts or
            // rejects, so the frame returned on success carries no bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Zero arguments (exp is nil) or two or more (exp.cdr not nil) fail at once. For
            // example, a list of the language symbol followed by one extra element is rejected
            // even though its first element matches.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The inner test runs only when the plain equalp comparison fails, giving a typed
                // expression whose inner expression equals the language a second chance; failing
                // both returns the empty stream.
                if (!exp.car.equalp(language))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Translates one case once its language argument has matched. It resets the generated
        /// comment segments, then builds (PercentCase values... body comments): each value is the
        /// result of an id-3 closure, the body comes from TranslateCaseBody and the comments from
        /// TranslateEmbeddedComments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateSwitchCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Defines GeneratedEmbeddedCommentsSegments as an empty Segment in this case's
            // environment before anything else. ComputeResultantValue later calls setVariable on
            // it through environments adjoined on this one, and MatchTranslatedComments reads it,
            // so this must precede the calls on the next line. The definition is forced so it
            // takes effect immediately.
            env.defineVariable(StatementSymbols.GeneratedEmbeddedCommentsSegments, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            // C# evaluates these calls left to right. The MapSegment call runs each of Values
            // through a new closure with id 3 built on this environment, and it is made before
            // TranslateEmbeddedComments, whose union reads the segments those value translations
            // append. The mapped result is spliced with appendFunc, while the body and the
            // comments are each consed as a single element after it.
            return env.lookupVariable(StatementSymbols.PercentCase).apply(env.lookupVariable(StatementSymbols.MapSegment).apply(new PatternClosure(3, env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Values).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, TranslateCaseBody(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, TranslateEmbeddedComments(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Evaluates the case's embedded comments through ArrowAtom and stores the outcome as
        /// TranslatedEmbeddedComments. The store is forced at once, so MatchTranslatedComments can
        /// read its head straight after.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateEmbeddedComments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // GetEmbeddedComments is applied with no arguments, and its result is consed as the
            // single argument to ArrowAtom.
            env.defineVariable(StatementSymbols.TranslatedEmbeddedComments, env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return MatchTranslatedComments(env, globals);
        }

        /// <summary>
        /// Merges the two comment sources. If the translated comments form a
        /// PercentEmbeddedComments node, SegmentsUnion combines its arguments with the segments
        /// generated by this case's value translations into a new PercentEmbeddedComments node. Any
        /// other shape is returned untouched, and FALSE comes back only if both matchers fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTranslatedComments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first solution of the stored stream is examined; later solutions play no
            // part in the match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(StatementSymbols.TranslatedEmbeddedComments).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each matcher starts from PairFrame.nil, and only the head of its result stream (the
            // first frame found) is adjoined, so a single set of bindings drives the rebuild
            // below.
            if ((result = MatchEmbeddedCommentsPattern(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // In SegmentsUnion's argument list, TranslatedEmbeddedCommentsSegments (the node's
                // own arguments, bound by BindCommentsSegment) comes first and
                // GeneratedEmbeddedCommentsSegments second. The union's result is spliced with
                // appendFunc, so its elements become the direct arguments of the new
                // PercentEmbeddedComments node rather than a nested list.
                return env.lookupVariable(StatementSymbols.PercentEmbeddedComments).apply(env.lookupVariable(StatementSymbols.SegmentsUnion).apply(env.lookupVariable(StatementSymbols.TranslatedEmbeddedCommentsSegments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.GeneratedEmbeddedCommentsSegments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else if ((result = BindCommentsFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Fallback branch: the expression was bound to X by BindCommentsFallback and is
                // returned as it was, so a comments value of any other shape passes through
                // unchanged.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(StatementSymbols.XAtom);
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Always succeeds, binding the whole expression to X on the given frame; it is the
        /// catch-all that ends the chain in MatchTranslatedComments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommentsFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.XAtom, expr));
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns non-null when exp is a form headed by
        /// PercentEmbeddedComments. The result is then cast to Compound and its cdr, the argument
        /// list, is matched; any other head gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmbeddedCommentsPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentEmbeddedComments)) != null) return MatchEmbeddedCommentsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The argument pattern is one segment covering the whole list, so any number of arguments,
        /// zero included, matches. The list is passed as both the segment start and the scan
        /// origin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmbeddedCommentsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindCommentsSegment(exp, exp, cframe, env, globals);

        /// <summary>
        /// Binds TranslatedEmbeddedCommentsSegments to a SegmentAtom running from exp to nil, the
        /// full remaining list. For (PercentEmbeddedComments c1 c2) that is (c1 c2); for a bare
        /// (PercentEmbeddedComments) it is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.TranslatedEmbeddedCommentsSegments, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// Rewrites the case body bound to Expression by trying block shapes in a fixed order and
        /// taking the first that matches. The order is: break marker with a label, labeled break
        /// statement, return marker, return statement, bare break marker, break statement, throw
        /// statement, continue statement, then any expression, which goes to TranslatePlainBlock.
        /// Each hit splits the block's elements into S1 (before the found element) and S2 (after
        /// it) and rebuilds (ArrowAtom (CaseBlockTransition S1... found S2...)). Reordering the
        /// tries changes which element a block is split on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateCaseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first solution of Expression is matched. Each try below starts again from
            // the empty frame, so a failed try leaves no bindings behind for the next.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(StatementSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First try: a block whose elements include (BreakMarker label) with exactly one
            // argument. The scan stops at the leftmost such element and only the head of the
            // stream is used, so any later break markers stay inside S2.
            if ((result = MatchBreakLabelBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Rebuilds the found element as (BreakMarker Label), with Label consed as its only
                // argument; S1 and S2 are segments and are spliced around it. Example:
                // (BlockMarker a (BreakMarker L) b) gives S1 = (a), Label = L and S2 = (b), so
                // CaseBlockTransition receives (a (BreakMarker L) b).
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.BreakMarker).apply(env.lookupVariable(StatementSymbols.Label).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else if ((result = MatchLabeledBreakBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Second try: a block holding an element that AMHelper.isType reports as
                // BreakLabelStatement. The element itself, bound under StatsWithBreak, is put back
                // between S1 and S2.
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.StatsWithBreak).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else if ((result = MatchReturnBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Third try: a block holding a ReturnMarker form. The marker's arguments were
                // bound to ReturnVal as a segment and are spliced back, so (ReturnMarker e) is
                // rebuilt as (ReturnMarker e) and a bare (ReturnMarker) stays argument-free.
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(StatementSymbols.ReturnMarker).apply(env.lookupVariable(StatementSymbols.ReturnVal).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
            } else if ((result = MatchReturnStatementBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Fourth try: a block holding an element of type ReturnStatement.
                // MatchReturnStatementElement binds that element under StatsWithBreak, which is
                // why this branch reads StatsWithBreak.
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.StatsWithBreak).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else if ((result = MatchBreakBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Fifth try: a block holding (BreakMarker) with no arguments. MatchBreakMarkerArgs
                // rejects any argument, so a one-argument marker is left to the first try, and a
                // marker with two or more arguments matches neither marker branch. The marker is
                // rebuilt with an empty argument list.
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,
                env.lookupVariable(StatementSymbols.BreakMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
            } else if ((result = MatchBreakStatementBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Sixth try: a block holding an element of type BreakStatement, bound under
                // StatsWithBreak and returned to its place unchanged.
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.StatsWithBreak).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
            } else if ((result = MatchThrowBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Seventh try: the same shape for ThrowStatement elements, which are bound and
                // restored under StatsWithThrow.
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.StatsWithThrow).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else if ((result = MatchContinueBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Eighth try: the same shape for ContinueStatement elements under
                // StatsWithContinue; this is the last typed test before the catch-all.
                return env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.StatsWithContinue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else if ((result = MatchAnyCase(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // MatchAnyCase accepts any expression without binding anything. A body with none
                // of the shapes above therefore goes to TranslatePlainBlock, which reads
                // Expression again itself.
                return TranslatePlainBlock(env, globals);
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Handles a body with no control-transfer element. A BlockMarker form has all its
        /// arguments bound to S1 and goes on to TranslateBlockTransition; anything that is not such
        /// a form is bound to X and returned as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslatePlainBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(StatementSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = MatchPlainBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // The adjoined frame carries S1, which TranslateBlockTransition reads back from
                // this environment to build its transition call.
                return TranslateBlockTransition(env, globals);
            } else if ((result = BindPlainBlockFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(StatementSymbols.XAtom);
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Always succeeds, binding the unmatched expression to X on the given frame so the caller
        /// can return it unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlainBlockFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.XAtom, expr));
            return cframe;
        }

        /// <summary>
        /// Builds the transition for a plain block. When that result is a SeqTransition form, one
        /// (PercentGotoNext) form is appended after its arguments; any other result comes back
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateBlockTransition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Evaluates (ArrowAtom (CaseBlockTransition S1...)) with the block's elements spliced
            // in and keeps only the first result. This is the call the other branches of
            // TranslateCaseBody make, but with no split element and no S2.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.CaseBlockTransition).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (SeqTransition t1 t2), the arguments (t1 t2) bind to S2 and the rebuilt form is
            // (SeqTransition t1 t2 (PercentGotoNext)). The added form is consed after the spliced
            // segment, so it always lands last, even when S2 is empty.
            if ((result = MatchSeqTransition(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(StatementSymbols.SeqTransition).apply(env.lookupVariable(StatementSymbols.S2Atom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.PercentGotoNext).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else if ((result = BindTransitionFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Any other shape, bound to X by BindTransitionFallback, is returned exactly as
                // CaseBlockTransition produced it.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(StatementSymbols.XAtom);
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTransitionFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.XAtom, expr));
            return cframe;
        }

        /// <summary>
        /// Succeeds only on a form headed by SeqTransition and matches its whole argument list as
        /// one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqTransition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.SeqTransition)) != null) return MatchSeqTransitionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqTransitionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindSeqTransitionSegment(exp, exp, cframe, env, globals);

        /// <summary>
        /// Binds S2 to every argument of the SeqTransition form as one SegmentAtom running to nil;
        /// an argument-free form gives an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeqTransitionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// Accepts any BlockMarker form whatever it contains; its arguments become S1 through
        /// BindPlainBlockSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchPlainBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindPlainBlockSegment(exp, exp, cframe, env, globals);

        /// <summary>
        /// S1 spans the whole argument list, from its first element to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlainBlockSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// Matches anything by returning the incoming frame unchanged; TranslateCaseBody passes
        /// PairFrame.nil, so nothing is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;

        /// <summary>
        /// Shares the BlockMarker head test with the other block matchers. What makes this a
        /// continue block is the element test inside the scan, not the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContinueBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchContinueBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the scan with both the cursor and the segment origin at the first argument, so S1
        /// begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContinueBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanContinueBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// Searches a block's elements for a continue statement and splits the list around it. S1
        /// is a segment from iseg up to the cursor exp, and each step tests the element at exp. On
        /// a hit, the method returns that frame interleaved with a promise that resumes the scan
        /// one element further on with the original frame ocframe, so further splits can be pulled
        /// lazily. Example: for (a b c) with only c a continue statement, a and b fail and the end
        /// advances; c then matches with S1 = (a b), StatsWithContinue = c and S2 empty. The
        /// resumed scan starts at nil, tests nothing and ends empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanContinueBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ocframe keeps the frame from before S1 was added, so a resumed scan binds a fresh S1
            // instead of stacking a second binding on top.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            // The segment begins empty, with start and end both at the cursor, and setEnd widens
            // it in place as the cursor moves. The binding below holds this same object, so a
            // frame returned from inside the loop sees S1 ending exactly at the matched element.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Promise label 13 routes back through call() to ScanContinueBlock with state exp,
                // iseg, ocframe, env and globals. call() takes exp.cdr, so the resumed scan skips
                // the element just matched.
                if ((cr = MatchContinueElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 13, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                // Widens S1 to cover the element just rejected before testing the next one.
                segment.setEnd(exp);
            }
            // Reached only when the cursor is nil. MatchContinueElement returns the empty stream
            // for nil, so a block without a continue statement fails here.
            return MatchContinueElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests one element. If AMHelper.isType reports the head of exp as a ContinueStatement, it
        /// is bound to StatsWithContinue and the rest of the list goes to BindContinueRest; a nil
        /// list or any other element gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContinueElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.ContinueStatement, exp.car, env, globals)) cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithContinue, exp.car));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp now points past the matched element, so S2 begins at the next statement.
            return BindContinueRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 is the rest of the block, from just after the matched element to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindContinueRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// The same BlockMarker gate as the other block matchers; the scan below looks for a throw
        /// statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThrowBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchThrowBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThrowBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanThrowBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// The same scan as ScanContinueBlock, with MatchThrowElement as the element test and
        /// promise label 12 resuming here through call(). S1 again names the statements before the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThrowBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchThrowElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 12, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchThrowElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the first element to StatsWithThrow when AMHelper.isType reports it as a
        /// ThrowStatement, then hands the remaining list to BindThrowRest for S2. A nil list or
        /// another type gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThrowElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.ThrowStatement, exp.car, env, globals)) cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithThrow, exp.car));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindThrowRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 runs from the element after the throw statement to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThrowRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// The BlockMarker gate for the break-statement scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakStatementBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchBreakStatementBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakStatementBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanBreakStatementBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// The same scan as ScanContinueBlock, testing for BreakStatement elements and resuming
        /// through promise label 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanBreakStatementBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchBreakStatementElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 11, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchBreakStatementElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// A BreakStatement element is bound under StatsWithBreak, the name TranslateCaseBody reads
        /// when rebuilding this branch; any other element, or nil, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakStatementElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.BreakStatement, exp.car, env, globals)) cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithBreak, exp.car));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindBreakStatementRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 spans the remainder of the block after the break statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBreakStatementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// The BlockMarker gate for the bare break-marker scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchBreakBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanBreakBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// The same scan as ScanContinueBlock. Here the element test is a structural BreakMarker
        /// match rather than a type check, and resumption uses promise label 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanBreakBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchBreakElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 10, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchBreakElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// MatchBreakMarker matches the element's car against (BreakMarker) and yields a frame
        /// stream. flatmap runs label 9 on each frame, and call() sends it to MatchBreakRest with
        /// exp.cdr as state[0] and the frame as arg, which adds S2 for the remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchBreakMarker(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 9, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds S2, from the element after the marker to nil, on the frame the marker match
        /// produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindBreakRest(exp, exp, cframe, env, globals);

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBreakRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Checks for a BreakMarker-headed form and then requires its argument list to be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BreakMarker)) != null) return MatchBreakMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// (BreakMarker) passes with the frame unchanged. (BreakMarker L) and longer forms fail,
        /// which leaves one-argument markers to MatchBreakLabelMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The BlockMarker gate for the return-statement scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnStatementBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchReturnStatementBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnStatementBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanReturnStatementBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// The same scan as ScanContinueBlock, testing for ReturnStatement elements and resuming
        /// through promise label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanReturnStatementBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchReturnStatementElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchReturnStatementElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// A ReturnStatement element is bound under StatsWithBreak rather than a return-specific
        /// name, and TranslateCaseBody's return-statement branch reads it back from StatsWithBreak.
        /// Renaming one side alone would leave that branch unbound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnStatementElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.ReturnStatement, exp.car, env, globals)) cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithBreak, exp.car));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindReturnStatementRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 spans the remainder of the block after the return statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReturnStatementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// The BlockMarker gate for the return-marker scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchReturnBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanReturnBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// The same scan as ScanContinueBlock, with a structural ReturnMarker test on each element
        /// and promise label 7 for resumption.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanReturnBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchReturnElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchReturnElement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element's car as a ReturnMarker form, binding its arguments to ReturnVal.
        /// flatmap label 6 then sends each resulting frame through call() to MatchReturnRest,
        /// together with the list after the marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchReturnMarker(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Adds S2 for the statements after the return marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindReturnRest(exp, exp, cframe, env, globals);

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReturnRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Accepts any ReturnMarker-headed form; unlike the bare break marker, any number of
        /// arguments is allowed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.ReturnMarker)) != null) return MatchReturnMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindReturnValue(exp, exp, cframe, env, globals);

        /// <summary>
        /// ReturnVal is a segment over all the marker's arguments, so (ReturnMarker) binds an empty
        /// segment and (ReturnMarker e1 e2) binds (e1 e2). TranslateCaseBody splices it back with
        /// appendFunc.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReturnValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.ReturnVal, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// The BlockMarker gate for the labeled-break-statement scan, the second try in
        /// TranslateCaseBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabeledBreakBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchLabeledBreakBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabeledBreakBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanLabeledBreakBlock(exp, exp, cframe, env, globals);
        
        /// <summary>
        /// The same scan as ScanContinueBlock, testing for BreakLabelStatement elements and
        /// resuming through promise label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanLabeledBreakBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchLabeledBreakElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchLabeledBreakElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// A BreakLabelStatement element is bound under StatsWithBreak, the same name the
        /// break-statement and return-statement matchers use. Each rebuild in TranslateCaseBody
        /// reads the frame of only one matcher, so the shared name never carries two values at
        /// once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabeledBreakElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(StatementSymbols.BreakLabelStatement, exp.car, env, globals)) cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.StatsWithBreak, exp.car));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindLabeledBreakRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 spans the remainder of the block after the labeled break statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabeledBreakRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// The BlockMarker gate for the labeled break-marker scan, the first try in
        /// TranslateCaseBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakLabelBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BlockMarker)) != null) return MatchBreakLabelBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakLabelBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanBreakLabelBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// The same scan as ScanContinueBlock, with a structural one-argument BreakMarker test and
        /// promise label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanBreakLabelBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S1Atom, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchBreakLabelElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchBreakLabelElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element's car as (BreakMarker label) through MatchBreakLabelMarker. flatmap
        /// label 3 sends each frame through call() to MatchBreakLabelRest, together with the list
        /// after the marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakLabelElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchBreakLabelMarker(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakLabelRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindBreakLabelRest(exp, exp, cframe, env, globals);

        /// <summary>
        /// Adds S2 for the statements after the labeled marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBreakLabelRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// Shares the BreakMarker head test with MatchBreakMarker but hands the arguments to
        /// BindBreakLabel, which demands exactly one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBreakLabelMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.BreakMarker)) != null) return BindBreakLabel(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument binds Label to it: (BreakMarker L) gives Label = L, while
        /// (BreakMarker) and (BreakMarker L M) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBreakLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Label, exp.car));
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The id-3 argument matcher: exactly one case value, bound to X for ComputeResultantValue.
        /// Zero or several arguments give the empty stream and fall through to the exp-based
        /// failure handling in apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.XAtom, exp.car));
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Produces the translated form of one case value and records the statements its evaluation
        /// emits. The calls run in a fixed order: InitNewBlock on StatementsControl, then
        /// ResultantValue (the default form or the typed value), then ResultantValueBlock from
        /// ApplyChanges on that value, then CloseBlock. Afterwards the statements that precede the
        /// value in that block are appended to GeneratedEmbeddedCommentsSegments. Each step is
        /// forced at once because the next step reads what it defined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeResultantValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // MUtils.theexecuting is given the (InitNewBlock) form and the StatementsControl
            // value, and its result is applied to no arguments. Forcing it here places it before
            // ApplyChanges, which the CloseBlock call later brackets.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StatementSymbols.InitNewBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(StatementSymbols.StatementsControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            // IsDefaultCase inspects X. Its answer is flatmapped through an ifinternalfunction
            // that calls back into ifmethod with label 2596 or 2595, and the outcome becomes
            // ResultantValue.
            env.defineVariable(StatementSymbols.ResultantValue, IsDefaultCase(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2596, 2595, this, env, globals))).forceAllSolutions();
            // ApplyChanges receives ResultantValue as its single argument. Its result, stored as
            // ResultantValueBlock, is what ExtractValuePrestats searches for the value.
            env.defineVariable(StatementSymbols.ResultantValueBlock, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StatementSymbols.ApplyChanges, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(StatementSymbols.StatementsControl)).apply(env.lookupVariable(StatementSymbols.ResultantValue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
            // Closes the block opened by InitNewBlock, and only after ApplyChanges has been
            // forced.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StatementSymbols.CloseBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(StatementSymbols.StatementsControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            // ValuePrestats starts as an empty Segment so that it exists for ExtractValuePrestats
            // to set, and it stays empty when the block has no recognised shape.
            env.defineVariable(StatementSymbols.ValuePrestats, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            // Forced here so that ValuePrestats is final before the next line appends it.
            ExtractValuePrestats(env, globals).forceAllSolutions();
            // The existing segments are spliced, ValuePrestats is added as one more element, and
            // the list is passed through Segment. Successive values of one case therefore add
            // their prestatements to the same variable, in the order the values are translated.
            env.setVariable(StatementSymbols.GeneratedEmbeddedCommentsSegments, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.GeneratedEmbeddedCommentsSegments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.ValuePrestats).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
            // Returns the value form itself, not the block; the emitted statements travel only
            // through GeneratedEmbeddedCommentsSegments.
            return env.lookupVariable(StatementSymbols.ResultantValue);
        }

        /// <summary>
        /// Looks in ResultantValueBlock for a PercentTempBlock form containing an element equal to
        /// ResultantValue, and sets ValuePrestats to the elements before that element. Any other
        /// shape is bound to X and returned without touching ValuePrestats.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractValuePrestats(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(StatementSymbols.ResultantValueBlock).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: for (PercentTempBlock s1 s2 v) where v equals ResultantValue, PreStats
            // binds to (s1 s2) and PostStats to an empty segment, so ValuePrestats becomes (s1
            // s2). If no element equals the value, the scan fails and the fallback runs.
            if ((result = MatchTempBlock(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.setVariable(StatementSymbols.ValuePrestats, env.lookupVariable(StatementSymbols.PreStats));
            } else if ((result = BindPrestatsFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(StatementSymbols.XAtom);
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Always succeeds, binding the block to X so the caller can return it unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrestatsFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.XAtom, expr));
            return cframe;
        }

        /// <summary>
        /// The gate for a PercentTempBlock-headed form; its argument list is then scanned for the
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTempBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentTempBlock)) != null) return MatchTempBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTempBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ScanTempBlock(exp, exp, cframe, env, globals);

        /// <summary>
        /// The same scan as ScanContinueBlock, but it binds PreStats instead of S1 and resumes
        /// through promise label 2. The element test compares each element with ResultantValue, so
        /// the leftmost equal element becomes the split point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTempBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.PreStats, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((cr = MatchTempBlockElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return cr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, exp, iseg, ocframe, env, globals));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchTempBlockElement(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTempBlockElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // BindTempBlockElement binds the element to X, and FilterEqualValue keeps that frame
            // only when EqualQuery reports X equal to ResultantValue. flatmap label 1 then sends
            // each kept frame to MatchTempBlockRest, together with the list after the element.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return FilterEqualValue(BindTempBlockElement(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, exp.cdr, env, globals));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Adds PostStats for the elements after the value; ExtractValuePrestats itself reads only
        /// PreStats.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTempBlockRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindPostStats(exp, exp, cframe, env, globals);

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.PostStats, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

        /// <summary>
        /// Turns an equality query into a filter on one candidate frame. Empty input stays empty,
        /// and the query runs in an environment with the frame adjoined, so it sees the candidate's
        /// X. A single answer keeps the frame unless that answer is FALSE. Several answers are each
        /// passed through label 0, which yields the frame for each non-FALSE answer and nothing for
        /// FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterEqualValue(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cr = null;
                // matchresult is cast directly to Frame here, since the only caller feeds it
                // BindTempBlockElement's result, which is a frame.
                cr = EqualsResultantValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (cr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) cr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (cr.isSingletonStream())
                    if (cr != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) cr = matchresult;
                    else cr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else cr = cr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, matchresult));
                return cr;
            }
        }

        /// <summary>
        /// Applies EqualQuery to (X ResultantValue), both read from env. X comes from the candidate
        /// frame, and ResultantValue from ComputeResultantValue's definition in an outer
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EqualsResultantValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.XAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.ResultantValue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

        /// <summary>
        /// Always succeeds; binds the current element to X so EqualsResultantValue can read it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTempBlockElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.XAtom, exp));
            return cframe;
        }

        /// <summary>
        /// Answers TRUE when X is exactly (DefaultMarker) with no arguments, and FALSE for anything
        /// else. That includes a DefaultMarker form carrying arguments, which MatchAnyValue then
        /// catches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsDefaultCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(StatementSymbols.XAtom).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = MatchDefaultMarker(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else if ((result = MatchAnyValue(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Accepts any value and returns the given frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.DefaultMarker)) != null) return MatchDefaultMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Only an empty argument list passes, so (DefaultMarker x) is rejected here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The id-1 clause body: returns the current EmbeddedComments value from the closure's
        /// environment, the same variable the id-0 clause sets.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmbeddedComments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(StatementSymbols.EmbeddedComments);

        /// <summary>
        /// The id-0 argument matcher: exactly one argument, bound to Comments; any other count
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentsArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Comments, exp.car));
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The id-0 clause body: copies Comments into EmbeddedComments with setVariable, forced so
        /// the update happens before the lookup that follows, and returns the stored value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreEmbeddedComments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();
            return env.lookupVariable(StatementSymbols.EmbeddedComments);
        }

        /// <summary>
        /// The continuation entry for the promises and internal functions created above, chosen by
        /// label. Promise labels 2, 4, 5, 7, 8, 10, 11, 12 and 13 carry state {exp, iseg, ocframe,
        /// env, globals} and restart a scan from exp.cdr. Internal-function labels 1, 3, 6 and 9
        /// carry {rest, env, globals}, receive the element's frame as arg and bind the remainder.
        /// Label 0 carries the candidate frame. Each label must stay paired with the number its
        /// creator passes, or a resumed match calls the wrong method.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 0:
                    // The filter step for FilterEqualValue: any answer other than FALSE yields the
                    // saved frame, and FALSE yields the empty stream.
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    // Called from MatchTempBlockElement. state[0] is already the list after the
                    // matched element, so no cdr is taken here, unlike the promise labels.
                    result = MatchTempBlockRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    // Called from ScanTempBlock's promise. state[0] is the element just matched,
                    // and its cdr restarts the scan one step on with the original iseg and
                    // ocframe.
                    result = ScanTempBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 3:
                    // Frame-taking labels 3, 6 and 9 work like label 1, for the labeled break
                    // marker, the return marker and the bare break marker respectively; each
                    // passes the frame from arg to its Rest method.
                    result = MatchBreakLabelRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    // Promise labels 4, 5, 7, 8, 10, 11, 12 and 13 work like label 2. Each pairs
                    // with exactly one Scan method and restarts it past the element that matched
                    // last time.
                    result = ScanBreakLabelBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 5:
                    result = ScanLabeledBreakBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 6:
                    result = MatchReturnRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    result = ScanReturnBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 8:
                    result = ScanReturnStatementBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 9:
                    result = MatchBreakRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 10:
                    result = ScanBreakBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 11:
                    result = ScanBreakStatementBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 12:
                    result = ScanThrowBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 13:
                    result = ScanContinueBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the apply clause: 0 stores comments, 1 returns them, 2 and 4 translate a case
        /// for CSharp or Vb7, and 3 computes one case value. TranslateSwitchCase creates the id-3
        /// closures itself.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base and is the one apply adjoins match frames
        /// to.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) => closureid = cid;

        /// <summary>
        /// Matches the argument list for the clause chosen by closureid and, on a match, runs that
        /// clause in the closure's environment with the match frame adjoined. When the match fails,
        /// exp decides the outcome: the CallXOperator symbol gives the empty stream, any other
        /// symbol is returned as the result, and anything else raises UnknownErrorException, with
        /// the message "Out of the language" when exp is null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch (closureid) {
                case 3:
                    // A one-element list binds X. The new environment is built on the closure's
                    // env, so ComputeResultantValue's setVariable calls reach the variables
                    // defined by the TranslateSwitchCase that created this closure.
                    cframe = MatchValueArgument(args, env, globals);
                        if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            result = ComputeResultantValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()),globals);
                    break;
                case 2:
                    // Only the CSharp symbol is accepted here, alone or inside a typed expression.
                    // The match frame is empty, so TranslateSwitchCase reads everything else it
                    // needs from env.
                    cframe = MatchCSharpArgument(args, StatementSymbols.CSharp, env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = TranslateSwitchCase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    break;
                case 4:
                    // The vb7 trans, a second clause as the operators module gives its rules: the
                    // csharp case translation, with the language its matcher's parameter (nothing
                    // shows a vb7 form of its own; the vb7 switch's use-gotos-for-cases-vb takes
                    // the same (%case values... (%seq-transition ...) comments) nodes).
                    cframe = MatchCSharpArgument(args, StatementSymbols.Vb7, env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = TranslateSwitchCase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    break;
                case 1:
                    // Id 1 takes no arguments; any non-empty argument list counts as no match and
                    // falls through to the exp handling below.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ReturnEmbeddedComments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    } else cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    cframe = MatchCommentsArgument(args, env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = StoreEmbeddedComments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    break;
            }
            // This failure handling is shared by every clause and is keyed on the exp argument
            // rather than on closureid.
            if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == StatementSymbols.CallXOperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(( exp == null ? "Out of the language" : exp.ToString()));
            
            return result;
        }
    }
}
