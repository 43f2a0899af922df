/*
 * Implements four rewrite rules in one closure class, and the id passed to the constructor selects
 * which rule apply runs. Two rules map a single argument onto a MarshalAtoms value by comparing it
 * with literals. One rule scans a segment for an item wrapped in ComSymbols.PercentCommentOpen and
 * rebuilds the segment without the wrapper, and one returns its argument unchanged. Matching
 * yields frames of bindings, which apply adjoins to the closure's env before the expansion methods
 * read them back with env.lookupVariable. Further matches are deferred through GenericPromise,
 * GenericInternalFunction and ifinternalfunction objects, whose labels are exactly the cases
 * handled by call and ifmethod, so labels and state orders must stay in step.
 */
namespace Zenletia.JLCA.ComInteropRules {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// Each instance is bound to an env through the base constructor, and that env is adjoined with
    /// match frames in apply and in call label 2.
    /// </summary>
    public class SyntaxRuleClosure : ClosureAtom {
        /// <summary>
        /// Continuation targets for the labels handed to ifinternalfunction: the pairs (1396, 1395)
        /// and (1394, 1393) each name the two cases one conditional chooses between. Any other
        /// label leaves result null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable result = null;
            switch (label) {
            case 1395:
                // Second label of the pair created in the last branch of TryRuleAlternatives:
                // yields the stream bound to X as it stands, without numeric conversion.
                result = env.lookupVariable(ComSymbols.XSymbol);
                break;
            case 1396:
                // First label of that same pair. Example: if StringToNumber turns X into n, Modulo
                // is applied to the list (IntegerCode16384, n), and EqualPredicate is applied to
                // (that result, IntegerCode16384). Its result stream is flatmapped with the pair
                // (1394, 1393), so case 1394 or case 1393 supplies the final value.
                result = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Modulo).apply(((Sexp) MarshalAtoms.IntegerCode16384).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(ComSymbols.StringToNumber).apply(env.lookupVariable(ComSymbols.XSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) MarshalAtoms.IntegerCode16384).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(1394, 1393, this, env, globals));
                break;
            case 1393:
                // Yields X unchanged, the same as case 1395, so a value for which the other branch
                // is not chosen passes through as given.
                result = env.lookupVariable(ComSymbols.XSymbol);
                break;
            case 1394:
                // Gives the same MarshalAtoms.VarEnumByRef that ResumeRule19 returns for its two
                // literals, so both paths agree on the result.
                result = MarshalAtoms.VarEnumByRef;
                break;
                }
            return result;
        }
        /// <summary>
        /// Pattern for closure id 3: it accepts an argument list of exactly one element and binds
        /// it to ComSymbols.XSymbol in a fresh frame. Example: args (a) gives the frame {X = a},
        /// while () or (a b) gives KStream.theEmptyStream, which apply treats as no match.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The reference check against Compound.nil rejects an empty list, and requiring cdr to
            // be nil rejects lists with two or more elements.
            if (((object) (exp) != (object) (Compound.nil)) && (exp.cdr == (object) (Compound.nil))) {
                cframe = cframe.addBinding(new Binding(ComSymbols.XSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion step for closure id 3. env must already hold the X binding, which apply
        /// adjoins from MatchSingleArgument's frame before calling this.
        /// </summary>
        public Flowable ExpandForm(Environment env, Globals globals) {
            return TryRuleAlternatives(env, globals);
        }
        /// <summary>
        /// Maps the value bound to X onto a MarshalAtoms constant by testing rules in a fixed order
        /// and returning from the first rule whose stream is not the shared empty-stream instance.
        /// Each literal rule accepts two spellings: one is compared at once and the other through
        /// the promise it interleaves. If no literal rule is taken, the KeepFrame branch runs a
        /// numeric test on X.
        /// </summary>
        public Flowable TryRuleAlternatives(Environment env, Globals globals) {
            // X is looked up as a stream and only its head is compared, so any later values in
            // that stream play no part in choosing a rule.
            Sexp expr = env.lookupVariable(ComSymbols.XSymbol).getHead();
            Flowable cframeStream = null;
            Frame cframe = PairFrame.nil;
            // Evaluation stops at the first branch taken, so reordering these branches changes the
            // result whenever two rules accept the same expression. The frame is adjoined before
            // each return, but these literal branches return a constant without reading env.
            if ((cframeStream = ResumeRule3(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumEmpty;
            }
            else if ((cframeStream = ResumeRule4(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumNull;
            }
            else if ((cframeStream = ResumeRule5(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumI2;
            }
            else if ((cframeStream = ResumeRule6(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumI4;
            }
            else if ((cframeStream = ResumeRule7(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumR4;
            }
            else if ((cframeStream = ResumeRule8(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumR8;
            }
            else if ((cframeStream = ResumeRule9(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumCy;
            }
            else if ((cframeStream = ResumeRule10(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumDate;
            }
            else if ((cframeStream = ResumeRule11(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumBstr;
            }
            else if ((cframeStream = ResumeRule12(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumDispatch;
            }
            else if ((cframeStream = ResumeRule13(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumError;
            }
            else if ((cframeStream = ResumeRule14(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumBool;
            }
            else if ((cframeStream = ResumeRule15(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumVariant;
            }
            else if ((cframeStream = ResumeRule16(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumUnknown;
            }
            else if ((cframeStream = ResumeRule17(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumDecimal;
            }
            else if ((cframeStream = ResumeRule18(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumUi1;
            }
            else if ((cframeStream = ResumeRule19(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                // ResumeRule19 is tried before the VtArray rule below, so an expression accepted
                // by both yields VarEnumByRef.
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumByRef;
            }
            else if ((cframeStream = MatchEllipsisSequence(expr, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.VarEnumArray;
            }
            else if ((cframeStream = KeepFrame(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                // This branch reads the adjoined env. NumberPredicate is applied to StringToNumber
                // of X, and the result is flatmapped with ifinternalfunction labels 1396 and 1395.
                // Depending on the predicate's outcome, ifmethod either runs the Modulo test or
                // returns X unchanged.
                return env.lookupVariable(ComSymbols.NumberPredicate).apply(env.lookupVariable(ComSymbols.StringToNumber).apply(env.lookupVariable(ComSymbols.XSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new ifinternalfunction(1396, 1395, this, env, globals));
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Catch-all pattern: it accepts every expression without inspecting it and adds no
        /// bindings.
        /// </summary>
        public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Literal rule for VarEnumArray. It compares exp with MarshalAtoms.VtArray now and defers
        /// the MarshalAtoms.Code16384 comparison to GenericPromise label 20, whose call case runs
        /// MatchLiteral01 with the same exp, frame, env and globals.
        /// </summary>
        public Flowable MatchEllipsisSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The frame reference is saved for the promise state, so the deferred comparison
            // starts from the same frame the direct one received.
            Frame cframeCopy = cframe;
            var stream = MatchLiteral02(exp, cframe, env, globals);
            // interleave merges the direct result with the deferred one, so a reader that takes
            // more than the head can receive matches from both alternatives.
            return
            stream.interleave(new GenericPromise(this, 20, exp, cframeCopy, env, globals));
        }
        /// <summary>
        /// Reached only through call label 20. A literal adds no bindings, so success returns the
        /// incoming frame unchanged and a mismatch returns the empty stream.
        /// </summary>
        public Flowable MatchLiteral01(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code16384)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// Direct half of the VtArray rule. Equality is decided by equalp rather than by reference.
        /// </summary>
        public Flowable MatchLiteral02(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtArray)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumByRef rule. MatchLiteral04 tests MarshalAtoms.VtByRef directly, and promise label
        /// 19 later tests MarshalAtoms.Code8192 through MatchLiteral03. The promise label equals
        /// the rule's number in every ResumeRule method, and every one has this same shape.
        /// </summary>
        public Flowable ResumeRule19(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral04(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 19, exp, cframeCopy, env, globals));
        }
        /// <summary>
        /// Deferred halves such as this one are invoked only from call. Adding a literal
        /// alternative therefore needs both a matcher method and a matching case in call.
        /// </summary>
        public Flowable MatchLiteral03(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code8192)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral04(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtByRef)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumUi1 rule: VtUi1 is compared through MatchLiteral05, and Code17 through label 18
        /// and MatchLiteral06.
        /// </summary>
        public Flowable ResumeRule18(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral05(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 18, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral06(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code17)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral05(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtUi1)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumDecimal rule: VtDecimal is compared through MatchLiteral08, and Code14 through
        /// label 17 and MatchLiteral07.
        /// </summary>
        public Flowable ResumeRule17(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral08(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 17, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral07(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code14)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral08(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtDecimal)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumUnknown rule: VtUnknown is compared through MatchLiteral09, and Code13 through
        /// label 16 and MatchLiteral10.
        /// </summary>
        public Flowable ResumeRule16(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral09(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 16, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral10(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code13)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral09(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtUnknown)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumVariant rule: VtVariant is compared through MatchLiteral12, and Code12 through
        /// label 15 and MatchLiteral11.
        /// </summary>
        public Flowable ResumeRule15(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral12(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 15, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral11(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code12)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral12(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtVariant)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumBool rule: VtBool is compared through MatchLiteral13, and Code11 through label
        /// 14, which calls MatchLiteral14, not MatchLiteral13.
        /// </summary>
        public Flowable ResumeRule14(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral13(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 14, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral14(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code11)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral13(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtBool)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumError rule: VtError is compared through MatchLiteral16, and Code10 through label
        /// 13 and MatchLiteral15.
        /// </summary>
        public Flowable ResumeRule13(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral16(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 13, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral15(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code10)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral16(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtError)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumDispatch rule: VtDispatch is compared through MatchLiteral17, and Code9 through
        /// label 12 and MatchLiteral18.
        /// </summary>
        public Flowable ResumeRule12(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral17(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 12, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral18(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code9)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral17(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtDispatch)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumBstr rule: VtBstr is compared through MatchLiteral20, and Code8 through label 11
        /// and MatchLiteral19.
        /// </summary>
        public Flowable ResumeRule11(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral20(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 11, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral19(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code8)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral20(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtBstr)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumDate rule: VtDate is compared through MatchLiteral21, and Code7 through label 10
        /// and MatchLiteral22.
        /// </summary>
        public Flowable ResumeRule10(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral21(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 10, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral22(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code7)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral21(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtDate)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumCy rule: VtCy is compared through MatchLiteral24, and Code6 through label 9 and
        /// MatchLiteral23.
        /// </summary>
        public Flowable ResumeRule9(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral24(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 9, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral23(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code6)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral24(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtCy)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumR8 rule: VtR8 is compared through MatchLiteral25, and Code5 through label 8 and
        /// MatchLiteral26.
        /// </summary>
        public Flowable ResumeRule8(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral25(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 8, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral26(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code5)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral25(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtR8)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumR4 rule: VtR4 is compared through MatchLiteral28, and Code4 through label 7 and
        /// MatchLiteral27.
        /// </summary>
        public Flowable ResumeRule7(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral28(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 7, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral27(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code4)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral28(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtR4)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumI4 rule: VtI4 is compared through MatchLiteral29, and Code3 through label 6 and
        /// MatchLiteral30.
        /// </summary>
        public Flowable ResumeRule6(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral29(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 6, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral30(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code3)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral29(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtI4)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumI2 rule: VtI2 is compared through MatchLiteral32, and Code2 through label 5 and
        /// MatchLiteral31.
        /// </summary>
        public Flowable ResumeRule5(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral32(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 5, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral31(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code2)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral32(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtI2)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumNull rule: VtNull is compared through MatchLiteral33, and Code1 through label 4
        /// and MatchLiteral34.
        /// </summary>
        public Flowable ResumeRule4(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral33(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 4, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral34(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code1)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral33(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtNull)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// VarEnumEmpty rule, the first one TryRuleAlternatives tries: VtEmpty is compared through
        /// MatchLiteral36, and Code0 through label 3 and MatchLiteral35.
        /// </summary>
        public Flowable ResumeRule3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeCopy = cframe;
            var stream = MatchLiteral36(exp, cframe, env, globals);
            return
            stream.interleave(new GenericPromise(this, 3, exp, cframeCopy, env, globals));
        }
        public Flowable MatchLiteral35(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.Code0)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteral36(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(MarshalAtoms.VtEmpty)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// Pattern for closure id 2, the same as MatchSingleArgument: it needs exactly one argument
        /// and binds it to XSymbol in a fresh frame.
        /// </summary>
        public Flowable MatchSingleArgumentAlt(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((object) (exp) != (object) (Compound.nil)) && (exp.cdr == (object) (Compound.nil))) {
                cframe = cframe.addBinding(new Binding(ComSymbols.XSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion step for closure id 2. It relies on the X binding that apply adjoins before
        /// calling it.
        /// </summary>
        public Flowable ExpandSecondForm(Environment env, Globals globals) {
            return TryAltRules(env, globals);
        }
        /// <summary>
        /// Maps the head of X onto a MarshalAtoms value by comparing it with one name per rule and
        /// taking the first match in order. There are no deferred alternatives here, so each
        /// matcher returns either its frame or the empty stream. Example: X bound to
        /// MarshalAtoms.BooleanName fails MatchAltLiteral01 and is accepted by MatchAltLiteral02,
        /// giving UnmanagedVariantBool.
        /// </summary>
        public Flowable TryAltRules(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(ComSymbols.XSymbol).getHead();
            Flowable cframeStream = null;
            Frame cframe = PairFrame.nil;
            // Every matcher starts from PairFrame.nil and adds nothing, so the adjoin before each
            // constant return does not change what is returned.
            if ((cframeStream = MatchAltLiteral01(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedLpArray;
            }
            else if ((cframeStream = MatchAltLiteral02(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedVariantBool;
            }
            else if ((cframeStream = MatchAltLiteral03(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedCurrency;
            }
            else if ((cframeStream = MatchAltLiteral04(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                // CustomName here, and CustomByRefName and CustomByValName in the next two
                // branches, all yield UnmanagedCustomMarshaler, so their relative order does not
                // affect the result.
                return MarshalAtoms.UnmanagedCustomMarshaler;
            }
            else if ((cframeStream = MatchAltLiteral05(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedCustomMarshaler;
            }
            else if ((cframeStream = MatchAltLiteral06(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedCustomMarshaler;
            }
            else if ((cframeStream = MatchAltLiteral07(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                // DateName yields a CustomMarshalerDateTime value rather than an Unmanaged one, as
                // PtrName does below with CustomMarshalerIntPtr.
                return MarshalAtoms.CustomMarshalerDateTime;
            }
            else if ((cframeStream = MatchAltLiteral08(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedIDispatch;
            }
            else if ((cframeStream = MatchAltLiteral09(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedByValArray;
            }
            else if ((cframeStream = MatchAltLiteral10(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedI1;
            }
            else if ((cframeStream = MatchAltLiteral11(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedI2;
            }
            else if ((cframeStream = MatchAltLiteral12(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedI4;
            }
            else if ((cframeStream = MatchAltLiteral13(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedI8;
            }
            else if ((cframeStream = MatchAltLiteral14(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedIUnknown;
            }
            else if ((cframeStream = MatchAltLiteral15(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.CustomMarshalerIntPtr;
            }
            else if ((cframeStream = MatchAltLiteral16(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedR4;
            }
            else if ((cframeStream = MatchAltLiteral17(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedR8;
            }
            else if ((cframeStream = MatchAltLiteral18(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedSafeArray;
            }
            else if ((cframeStream = MatchAltLiteral19(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedBStr;
            }
            else if ((cframeStream = MatchAltLiteral20(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedStruct;
            }
            else if ((cframeStream = MatchAltLiteral21(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedU1;
            }
            else if ((cframeStream = MatchAltLiteral22(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedU2;
            }
            else if ((cframeStream = MatchAltLiteral23(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedU4;
            }
            else if ((cframeStream = MatchAltLiteral24(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedU8;
            }
            else if ((cframeStream = MatchAltLiteral25(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedAsAny;
            }
            else if ((cframeStream = MatchAltLiteral26(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                return MarshalAtoms.UnmanagedByValTStr;
            }
            else if ((cframeStream = KeepFrameAlt(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) cframeStream.getHead());
                // Fallback for any name not listed: the whole X stream is returned unchanged, not
                // just the head that was compared.
                return env.lookupVariable(ComSymbols.XSymbol);
            }
            else {
                // Reached only if KeepFrameAlt's frame is the empty-stream object itself.
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Catch-all pattern for TryAltRules: it accepts any expression without bindings.
        /// </summary>
        public Flowable KeepFrameAlt(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// The alternative matchers appear here in reverse order of use. Each compares with equalp
        /// against one MarshalAtoms name and returns the unchanged frame on success; this one maps
        /// TcharName to UnmanagedByValTStr.
        /// </summary>
        public Flowable MatchAltLiteral26(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.TcharName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral25(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.VariantName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral24(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.U8Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral23(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.U4Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral22(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.U2Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral21(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.U1Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral20(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.StructName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral19(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.StringName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral18(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.SafeArrayName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral17(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.R8Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral16(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.R4Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral15(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.PtrName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral14(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.ObjectName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral13(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.Int64Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral12(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.Int32Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral11(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.Int16Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral10(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.Int8Code)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral09(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.FixedArrayName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral08(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.DispatchName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral07(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.DateName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral06(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.CustomByValName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral05(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.CustomByRefName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral04(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.CustomName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral03(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.CurrencyName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchAltLiteral02(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.BooleanName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// Tried first by TryAltRules, so ArrayName always yields UnmanagedLpArray.
        /// </summary>
        public Flowable MatchAltLiteral01(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(MarshalAtoms.ArrayName)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// Pattern for closure id 1. The argument list must hold exactly one element, and that
        /// element must be a SegmentAtom. Unlike the other patterns, it binds nothing itself and
        /// returns the frames of the segment search.
        /// </summary>
        public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((object) (exp) != (object) (Compound.nil)) && (exp.cdr == (object) (Compound.nil))) {
                // exp.car is the single argument; MatchSegmentSource checks its type.
                return (MatchSegmentSource(exp.car, cframe, env, globals));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Any value that is not a SegmentAtom gets the empty stream. For a SegmentAtom, the search
        /// runs over the Compound list returned by segmentValue().
        /// </summary>
        public Flowable MatchSegmentSource(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object) (exp) is SegmentAtom) {
                return ExpandSegment(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with the cursor and the segment start on the same first cell.
        /// </summary>
        public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return
            CollectSegmentItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds each position where an item has the form (P c), with P being
        /// ComSymbols.PercentCommentOpen and exactly one argument, yielding one frame per position.
        /// Each frame binds FirstString to the items before the match, Comment to c and
        /// SecondString to the items after it. Example: for (a b (P c) d), a and b fail and the
        /// third cell matches, giving FirstString = (a b), Comment = c and SecondString = (d). Only
        /// the first match is computed eagerly; later ones come from promise label 1.
        /// </summary>
        public Flowable CollectSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept without the FirstString binding, so the resumed search through label 1 adds its
            // own fresh prefix binding instead of stacking on this one.
            Frame cframeCopy = cframe;
            Flowable stream = null;
            // The prefix segment spans from iseg up to exp, and both start on the same cell.
            SegmentAtom loopSegment = new SegmentAtom(iseg, exp);
            // The frame holds this same SegmentAtom object, so setEnd in the loop header moves the
            // end of the prefix already bound. The loop returns on the first match, so the bound
            // prefix ends at the matching cell.
            cframe = cframe.addBinding(new Binding(ComSymbols.FirstString, loopSegment));
            // The increment advances exp first and then passes the new exp to setEnd, so the
            // prefix end always equals the cell being tested.
            for (; (object) (exp) != (object) (Compound.nil); exp = exp.cdr, loopSegment.setEnd(exp)) {
                // MatchSegmentItem tests exp.car and, on success, also binds SecondString to the
                // cells after exp.
                if ((stream = MatchSegmentItem(exp, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                    // The promise state (exp, iseg, cframeCopy, env, globals) is unpacked by call
                    // case 1. That case restarts this method at exp.cdr with the original iseg, so
                    // the prefix of the next match still begins at the segment start.
                    return
                    stream.interleave(new GenericPromise(this, 1, exp, iseg, cframeCopy, env, globals));
                }
            }
            // exp is nil once the loop ends, so this returns the empty stream and closes the
            // sequence of matches; an empty segment reaches this line at once.
            return
            MatchSegmentItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// For a non-empty cell, matches its car against the functor pattern. Each resulting frame
        /// is chained into call label 0 with exp.cdr as state, which binds the rest of the list.
        /// </summary>
        public Flowable MatchSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object) (exp) != (object) (Compound.nil)) {
                return
                MatchFunctorPrefix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Invoked through label 0 with the frame produced by BindSingleItem, and with exp being
        /// the cells after the matched item.
        /// </summary>
        public Flowable BeginSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            return
            AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SecondString to the segment running from exp to the end of the list, with
        /// Compound.nil marking that end.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(ComSymbols.SecondString, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// A null result from wfeFunctorCheckExpression counts as no match. Otherwise the cdr of
        /// the returned compound, its argument list, is passed on.
        /// </summary>
        public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentCommentOpen)) != null) {
                return BindSingleItem(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument after the functor and binds it to Comment. Example: (P c)
        /// passes (c) and binds Comment = c, while (P) and (P c d) fail.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object) (exp) != (object) (Compound.nil) && exp.cdr == (object) (Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ComSymbols.Comment, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rebuilds the list without the marker: FirstString is appended to Comment consed onto
        /// SecondString, so (a b), c and (d) give (a b c d). That list is the single argument to
        /// the Segment function, whose result is the single argument to CommentsOut. All three
        /// bindings must be present in env.
        /// </summary>
        public Flowable BuildExpansion(Environment env, Globals globals) {
            return
            env.lookupVariable(ComSymbols.CommentsOut).apply(env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.FirstString).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, env.lookupVariable(ComSymbols.Comment).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(ComSymbols.SecondString).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }
        /// <summary>
        /// Pattern for closure id 0: it needs exactly one argument and binds it to
        /// ComSymbols.PAtom.
        /// </summary>
        public Flowable MatchSingleVariable(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((object) (exp) != (object) (Compound.nil)) && (exp.cdr == (object) (Compound.nil))) {
                cframe = cframe.addBinding(new Binding(ComSymbols.PAtom, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the bound argument unchanged, so closure id 0 acts as an identity on its single
        /// argument.
        /// </summary>
        public Flowable ExpandSingleVariable(Environment env, Globals globals) {
            return
            env.lookupVariable(ComSymbols.PAtom);
        }
        /// <summary>
        /// Handles the labels given to GenericPromise and GenericInternalFunction objects in this
        /// class. Each case casts state entries in the order they were passed to the constructor,
        /// so an argument order changed in one place must change in the other. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 0:
                // Label 0: arg is a frame from MatchFunctorPrefix, and state holds (rest of list,
                // env, globals).
                result = BeginSegmentMatch((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);
                break;
            case 1:
                // Label 1: resumes the segment scan one cell past the last match, from the frame
                // saved before the prefix binding.
                result = CollectSegmentItems(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
            case 2:
                // Label 2: each match of closure id 1 is adjoined to the closure's own env, stored
                // in the static InternalFunction.addjoinresult, and expanded with the globals
                // saved in state[0].
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = BuildExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[0]);
                break;
            case 3:
                // Labels 3 to 19 run the deferred literal comparison of ResumeRule3 to
                // ResumeRule19, and label 20 does the same for MatchEllipsisSequence, with state
                // (exp, frame, env, globals).
                result = MatchLiteral35((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 4:
                result = MatchLiteral34((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 5:
                result = MatchLiteral31((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 6:
                result = MatchLiteral30((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 7:
                result = MatchLiteral27((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 8:
                result = MatchLiteral26((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 9:
                result = MatchLiteral23((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 10:
                result = MatchLiteral22((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 11:
                result = MatchLiteral19((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 12:
                result = MatchLiteral18((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 13:
                result = MatchLiteral15((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 14:
                result = MatchLiteral14((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 15:
                result = MatchLiteral11((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 16:
                result = MatchLiteral10((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 17:
                result = MatchLiteral07((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 18:
                result = MatchLiteral06((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 19:
                result = MatchLiteral03((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            case 20:
                result = MatchLiteral01((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four rules apply runs; it is set only by the constructor.
        /// </summary>
        private int closureid = 0;
        public SyntaxRuleClosure(int cid, Environment env, Globals globals) : base(env){
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the pattern chosen by closureid, and on a match adjoins the head of
        /// the frame stream to env and runs the expansion. exp is the form being expanded. When it
        /// is ComSymbols.CallXOperator, rule 1 returns every match as a stream, and a failed match
        /// yields an empty stream instead of a fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable stream = null;
            // For a closureid outside 0 to 3, stream stays null, so the failure handling below is
            // skipped and null is returned.
            switch (closureid) {
            case 3:
                stream = MatchSingleArgument(args, env, globals);
                if ((object) (stream) != (object) (KStream.theEmptyStream)) {
                    // Only the head of the match stream is adjoined before expanding.
                    result = ExpandForm(env.adjoin((Frame) stream.getHead()), globals);
                }
                break;
            case 2:
                stream = MatchSingleArgumentAlt(args, env, globals);
                if ((object) (stream) != (object) (KStream.theEmptyStream)) {
                    result = ExpandSecondForm(env.adjoin((Frame) stream.getHead()), globals);
                }
                break;
            case 1:
                stream = MatchSingleBinding(args, env, globals);
                if ((object) (stream) != (object) (KStream.theEmptyStream)) {
                    // Outside CallXOperator, only the first occurrence of the marker is rewritten,
                    // and later matches are never forced.
                    if ((object) (exp) != (object) (ComSymbols.CallXOperator)) {
                        result = BuildExpansion(env.adjoin((Frame) stream.getHead()), globals);
                    }
                    else {
                        // Under CallXOperator, every match, including those produced later through
                        // promise label 1, is expanded through call label 2.
                        result = stream.flatmap(new GenericInternalFunction(this, 2, globals));
                    }
                }
                break;
            case 0:
                stream = MatchSingleVariable(args, env, globals);
                if ((object) (stream) != (object) (KStream.theEmptyStream)) {
                    result = ExpandSingleVariable(env.adjoin((Frame) stream.getHead()), globals);
                }
                break;
            }
            // Failure handling shared by all four rules; it replaces whatever the switch left in
            // result.
            if (stream == KStream.theEmptyStream) {
                if ((object) exp == (object) ComSymbols.CallXOperator) {
                    // Under CallXOperator a failed match produces no results rather than an error.
                    result = KStream.theEmptyStream;
                }
                else if ((object) exp is SymbolAtom) {
                    // A symbol form is returned as it is, left unexpanded.
                    result = exp;
                }
                else {
                    // Any other form raises UnknownErrorException carrying the form's text, or the
                    // fixed message when exp is null.
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }
            return result;
        }
    }
}
