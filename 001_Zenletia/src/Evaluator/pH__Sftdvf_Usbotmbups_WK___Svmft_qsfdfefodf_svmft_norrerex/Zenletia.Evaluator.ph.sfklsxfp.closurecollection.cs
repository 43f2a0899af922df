    /*
     * Matches an argument list against a pattern and, on a match, calls one of four arithmetic
     * functions on a rebuilt list. The pattern has three parts: any prefix (Slot1), then one
     * compound whose head is the Is, GreaterOrEqual, LessOrEqual, GreaterThan or LessThan symbol
     * (head bound to FunctionTwoSymbol, operands to Slot3), then the rest of the list (Slot2).
     * closureid picks one of four matcher chains, each with its own body: 3 divide, 2 multiply, 1
     * subtract and 0 add. The chains work on lazy streams: alternatives are joined with interleave
     * and a GenericPromise, and later steps with flatmap and a GenericInternalFunction. Each
     * promise or function re-enters through call with a numeric label and a saved state array, so
     * the labels and state layouts must match the switch in call. apply turns the matched frames
     * into body evaluations in the closure's environment, or falls back when nothing matches.
     */
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
    	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
        /// <summary>
        /// Closure whose behaviour is chosen by closureid in apply. The env that the body forms
        /// use, and that call adjoins frames onto, is the one passed to the base ClosureAtom
        /// constructor.
        /// </summary>
        public class StreamClosure2 : ClosureAtom {
            /// <summary>
            /// Entry point of the matcher for closure id 3. It starts from the empty frame
            /// PairFrame.nil, and the whole argument list is the start of the prefix segment.
            /// </summary>
            public Flowable EvaluateExpressionList(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return EvaluateSegmentExpressions(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Tries every split point for the prefix segment bound to Slot1. exp is the position
            /// being tried, iseg the fixed start of the list and cframe the frame before Slot1 is
            /// added. Example with (x (&lt; y z) w): Slot1 first covers nothing and x is tried. If
            /// that gives no frame, Slot1 covers (x) and (&lt; y z) is tried. That element matches,
            /// so the result comes back at once.
            /// </summary>
            public Flowable EvaluateSegmentExpressions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                // Keeps the frame without the Slot1 binding, so that the deferred retry under
                // label 34 can bind a fresh segment for a later split instead of reusing this one.
                Frame pframe = cframe;
                Flowable frtn = null;
                // The segment starts empty, with its start and end both at exp. The frame built on
                // the next line holds this same object, so each setEnd in the loop widens the
                // bound value in place.
                SegmentAtom lsegment = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, lsegment));
                // The comma step first advances exp and then moves the segment end to the new exp.
                // Slot1 therefore always spans exactly the elements before the position being
                // tried.
                for (; exp != Compound.nil; exp = exp.cdr, lsegment.setEnd(exp)) {
                    // The first split that yields a frame is returned at once. The remaining
                    // splits are packed into a promise with label 34 and interleaved in lazily, so
                    // lsegment is not widened again once this frame has left the method.
                    if ((frtn = EvaluateHeadThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) return frtn.interleave(new GenericPromise(this, 34, new object[] { exp, iseg, pframe, env, globals }));
                }
                // Reached only when no element matched. exp is nil at this point, so
                // EvaluateHeadThenRest returns the empty stream.
                return EvaluateHeadThenRest(exp, cframe, env, globals);
            }
            /// <summary>
            /// Matches the element at the split position as the comparison form, then binds
            /// everything after it for each resulting frame. A nil position means no element is
            /// left, and the result is the empty stream.
            /// </summary>
            public Flowable EvaluateHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Label 33 receives each frame produced by the element match and passes exp.cdr,
                // the suffix after the element, to EvaluateSegmentFrameBinding.
                if (exp != Compound.nil) return EvaluateCheckedExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable EvaluateSegmentFrameBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindTailSegmentFrame(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds Slot2 to the suffix, from exp to the end of the list. The extended frame
            /// returned here is the one result of this step.
            /// </summary>
            public Flowable BindTailSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Accepts the element only when WfeHelper.wfeCheckExpression returns non-null. That
            /// value is then cast to Compound, so a non-null result of another type would throw
            /// InvalidCastException.
            /// </summary>
            public Flowable EvaluateCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateCompoundHead((Compound)exp, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            /// <summary>
            /// Requires a non-empty compound, so an empty list element never matches. Its car must
            /// pass the keyword test, and label 32 then binds the compound's remaining items
            /// through BindSegmentFrame.
            /// </summary>
            public Flowable EvaluateCompoundHead(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) return EvaluateInterleavedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindSegmentTailFrame(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds Slot3 to the operands of the comparison form, meaning the compound's cdr up to
            /// its end.
            /// </summary>
            public Flowable BindSegmentTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Runs the keyword test on the head. Then, through label 31, it records the head
            /// itself under FunctionTwoSymbol for every frame that passed.
            /// </summary>
            public Flowable EvaluateInterleavedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Flowable rtn = null;
                rtn = EvaluateInterleavedPromise(exp, cframe, env, globals);
                return rtn.flatmap(new GenericInternalFunction(this, 31, new object[] { exp, env, globals }));
            }
            /// <summary>
            /// Stores the head exp exactly as matched, so a typed head is bound with its type
            /// rather than as the bare symbol.
            /// </summary>
            public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
                return cframe;
            }
            /// <summary>
            /// Tries the five keywords as lazy alternatives. LessThan is tested here. Labels 30,
            /// 29, 28 and 27 then test GreaterThan, LessOrEqual, GreaterOrEqual and Is in that
            /// order, each joined with interleave.
            /// </summary>
            public Flowable EvaluateInterleavedPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
                // pframe is the same frame as cframe. It is the frame saved in the promise for the
                // deferred keyword alternatives.
                Frame pframe = cframe;
                Flowable rtn = null;
                rtn = MatchFifthKeyword(exp, cframe, env, globals);
                return rtn.interleave(new GenericPromise(this, 30, new object[] { exp, pframe, env, globals }));
            }
            /// <summary>
            /// Each keyword test passes when exp equals its symbol, or when exp is a typed
            /// expression whose inner expression equals that symbol. On a pass it returns cframe
            /// unchanged as the single frame; otherwise it returns the empty stream. This test is
            /// for Is and is the last in the chain, reached through label 27.
            /// </summary>
            public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.IsSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.IsSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Test for GreaterOrEqualSymbol, reached through label 28, which then defers to label
            /// 27.
            /// </summary>
            public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Test for LessOrEqualSymbol, reached through label 29.
            /// </summary>
            public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Test for GreaterThanSymbol, reached through label 30.
            /// </summary>
            public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Test for LessThanSymbol. EvaluateInterleavedPromise calls it directly, so this is
            /// the first keyword tried.
            /// </summary>
            public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Body for closure id 3, run in an environment that already holds the frame's
            /// bindings. The comparison head is applied to the Slot3 operands, and that result
            /// alone is passed to the function under ParenSymbol. Its output is placed between the
            /// Slot1 prefix and the Slot2 suffix, and the whole list goes to the function bound to
            /// DivideSymbol. For (x (&lt; y z) w) that is Divide on x, Paren(&lt;(y z)) and w.
            /// </summary>
            public Flowable EvaluateProductOne(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            /// <summary>
            /// Entry point of the matcher for closure id 2. It has the same shape as
            /// EvaluateExpressionList, with continuations labelled 18 to 25 and
            /// EvaluateProductFiveForm as the body.
            /// </summary>
            public Flowable EvaluateProductTwo(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return EvaluateProductTwoSegments(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Split-point search for the Slot1 prefix, with the same segment handling as
            /// EvaluateSegmentExpressions.
            /// </summary>
            public Flowable EvaluateProductTwoSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame pframe = cframe;
                Flowable frtn = null;
                SegmentAtom lsegment = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, lsegment));
                for (; exp != Compound.nil; exp = exp.cdr, lsegment.setEnd(exp)) {
                    // Label 25 resumes the search at exp.cdr from pframe, so each later split gets
                    // its own SegmentAtom.
                    if ((frtn = EvaluateProductThreeItem(exp, cframe, env, globals)) != KStream.theEmptyStream) return frtn.interleave(new GenericPromise(this, 25, new object[] { exp, iseg, pframe, env, globals }));
                }
                return EvaluateProductThreeItem(exp, cframe, env, globals);
            }
            /// <summary>
            /// For each frame from the element match, label 24 binds the suffix after the element
            /// to Slot2 through EvaluateProductThreeSegment.
            /// </summary>
            public Flowable EvaluateProductThreeItem(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) return EvaluateProductThreeChecked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable EvaluateProductThreeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindProductFrame(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Slot2 covers the list from exp to its end.
            /// </summary>
            public Flowable BindProductFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Same acceptance check and Compound cast as EvaluateCheckedExpression.
            /// </summary>
            public Flowable EvaluateProductThreeChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateProductThreeHead((Compound)exp, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            /// <summary>
            /// Label 23 binds the operands of the accepted compound to Slot3.
            /// </summary>
            public Flowable EvaluateProductThreeHead(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) return EvaluateProductFourHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable BindProductSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindProductTailFrame(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Slot3 holds the comparison's operands, from exp to the end of the compound.
            /// </summary>
            public Flowable BindProductTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Label 22 stores the matched head under FunctionTwoSymbol for each frame.
            /// </summary>
            public Flowable EvaluateProductFourHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Flowable rtn = null;
                rtn = EvaluateProductFourInterleaved(exp, cframe, env, globals);
                return rtn.flatmap(new GenericInternalFunction(this, 22, new object[] { exp, env, globals }));
            }
            public Flowable BindProductExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
                return cframe;
            }
            /// <summary>
            /// Keyword alternatives for closure id 2. LessThan is tested here, and labels 21, 20,
            /// 19 and 18 then test GreaterThan, LessOrEqual, GreaterOrEqual and Is.
            /// </summary>
            public Flowable EvaluateProductFourInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame pframe = cframe;
                Flowable rtn = null;
                rtn = MatchTenthKeyword(exp, cframe, env, globals);
                return rtn.interleave(new GenericPromise(this, 21, new object[] { exp, pframe, env, globals }));
            }
            /// <summary>
            /// Keyword tests for closure id 2, using the same rule as MatchFirstKeyword. This Is
            /// test ends the chain and is reached through label 18.
            /// </summary>
            public Flowable MatchSixthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.IsSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.IsSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchSeventhKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchEighthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchNinthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// First keyword tried for closure id 2, called directly from
            /// EvaluateProductFourInterleaved.
            /// </summary>
            public Flowable MatchTenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Body for closure id 2. It builds the same list as EvaluateProductOne and passes it
            /// to the function bound to MultiplySymbol.
            /// </summary>
            public Flowable EvaluateProductFiveForm(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            /// <summary>
            /// Entry point of the matcher for closure id 1, with continuations labelled 9 to 16 and
            /// EvaluateProductSevenForm as the body.
            /// </summary>
            public Flowable EvaluateProductSixItem(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return EvaluateProductSixSegments(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Split-point search for the Slot1 prefix. A found match returns at once, and label 16
            /// resumes the search one element further on.
            /// </summary>
            public Flowable EvaluateProductSixSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame pframe = cframe;
                Flowable frtn = null;
                SegmentAtom lsegment = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, lsegment));
                for (; exp != Compound.nil; exp = exp.cdr, lsegment.setEnd(exp)) {
                    if ((frtn = EvaluateProductSixElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return frtn.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, pframe, env, globals }));
                }
                return EvaluateProductSixElement(exp, cframe, env, globals);
            }
            /// <summary>
            /// Label 15 binds the suffix after the element to Slot2.
            /// </summary>
            public Flowable EvaluateProductSixElement(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) return EvaluateProductSixCheckedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable BindProductSixSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindProductSixTailFrame(exp, exp, cframe, env, globals);
            }
            public Flowable BindProductSixTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Same acceptance check and Compound cast as EvaluateCheckedExpression.
            /// </summary>
            public Flowable EvaluateProductSixCheckedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateProductSixHead((Compound)exp, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            /// <summary>
            /// Label 14 binds the compound's operands to Slot3.
            /// </summary>
            public Flowable EvaluateProductSixHead(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) return EvaluateProductSixInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable BindProductSixFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindProductSixTailFrameB(exp, exp, cframe, env, globals);
            }
            public Flowable BindProductSixTailFrameB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Label 13 records the matched head under FunctionTwoSymbol.
            /// </summary>
            public Flowable EvaluateProductSixInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Flowable rtn = null;
                rtn = EvaluateProductSixPromise(exp, cframe, env, globals);
                return rtn.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
            }
            public Flowable BindProductSixExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
                return cframe;
            }
            /// <summary>
            /// LessThan is tested here, then labels 12, 11, 10 and 9 test GreaterThan, LessOrEqual,
            /// GreaterOrEqual and Is.
            /// </summary>
            public Flowable EvaluateProductSixPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame pframe = cframe;
                Flowable rtn = null;
                rtn = MatchFifteenthKeyword(exp, cframe, env, globals);
                return rtn.interleave(new GenericPromise(this, 12, new object[] { exp, pframe, env, globals }));
            }
            /// <summary>
            /// Is test for closure id 1, the last alternative, reached through label 9.
            /// </summary>
            public Flowable MatchEleventhKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.IsSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.IsSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchTwelfthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchThirteenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchFourteenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchFifteenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Body for closure id 1. It builds the same list as EvaluateProductOne and passes it
            /// to the function bound to SubtractSymbol.
            /// </summary>
            public Flowable EvaluateProductSevenForm(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            /// <summary>
            /// Entry point of the matcher for closure id 0, with continuations labelled 0 to 7 and
            /// EvaluateProductNineForm as the body.
            /// </summary>
            public Flowable EvaluateProductEightItem(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return EvaluateProductEightSegments(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Split-point search for the Slot1 prefix. Label 7 resumes it past the split that
            /// already matched.
            /// </summary>
            public Flowable EvaluateProductEightSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame pframe = cframe;
                Flowable frtn = null;
                SegmentAtom lsegment = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, lsegment));
                for (; exp != Compound.nil; exp = exp.cdr, lsegment.setEnd(exp)) {
                    if ((frtn = EvaluateProductEightElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return frtn.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, pframe, env, globals }));
                }
                return EvaluateProductEightElement(exp, cframe, env, globals);
            }
            /// <summary>
            /// Label 6 binds the suffix after the element to Slot2.
            /// </summary>
            public Flowable EvaluateProductEightElement(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) return EvaluateProductEightChecked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable BindProductEightSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindProductEightFrame(exp, exp, cframe, env, globals);
            }
            public Flowable BindProductEightFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Same acceptance check and Compound cast as EvaluateCheckedExpression.
            /// </summary>
            public Flowable EvaluateProductEightChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateProductEightHead((Compound)exp, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            /// <summary>
            /// Label 5 binds the compound's operands to Slot3.
            /// </summary>
            public Flowable EvaluateProductEightHead(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) return EvaluateProductEightHeadCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
                else return KStream.theEmptyStream;
            }
            public Flowable BindProductEightTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindProductEightTailFrame(exp, exp, cframe, env, globals);
            }
            public Flowable BindProductEightTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Label 4 records the matched head under FunctionTwoSymbol.
            /// </summary>
            public Flowable EvaluateProductEightHeadCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Flowable rtn = null;
                rtn = EvaluateProductEightInterleaved(exp, cframe, env, globals);
                return rtn.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
            }
            public Flowable BindProductEightExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
                return cframe;
            }
            /// <summary>
            /// LessThan is tested here, then labels 3, 2, 1 and 0 test GreaterThan, LessOrEqual,
            /// GreaterOrEqual and Is.
            /// </summary>
            public Flowable EvaluateProductEightInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame pframe = cframe;
                Flowable rtn = null;
                rtn = MatchNineteenthKeyword(exp, cframe, env, globals);
                return rtn.interleave(new GenericPromise(this, 3, new object[] { exp, pframe, env, globals }));
            }
            /// <summary>
            /// Is test for closure id 0. It is declared first but runs last, through label 0.
            /// </summary>
            public Flowable MatchTwentiethKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.IsSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.IsSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchSixteenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchSeventeenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessOrEqualSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            public Flowable MatchEighteenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.GreaterThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// First keyword tried for closure id 0, called directly from
            /// EvaluateProductEightInterleaved.
            /// </summary>
            public Flowable MatchNineteenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp(OperatorSymbols.LessThanSymbol)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)) return KStream.theEmptyStream;
                return cframe;
            }
            /// <summary>
            /// Body for closure id 0. It builds the same list as EvaluateProductOne and passes it
            /// to the function bound to AddSymbol.
            /// </summary>
            public Flowable EvaluateProductNineForm(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.AddSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            /// <summary>
            /// Single re-entry point for every deferred step. Promises read only state. The keyword
            /// promises store {exp, frame, env, globals}, and the split retries (7, 16, 25, 34)
            /// store {position, list start, frame before Slot1, env, globals}. The flatmap
            /// functions take the incoming frame from arg and {next item, env, globals} from state.
            /// Any label outside 0 to 35 leaves frtn null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable frtn = null;
                switch (label) {
                // Labels 0 to 3 form the keyword chain of closure id 0. Each label above 0 tests
                // one keyword and interleaves a promise for the next lower label, so the chain
                // ends with the Is test at label 0.
                case 0:
                    frtn = MatchTwentiethKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    frtn = MatchSixteenthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 2:
                    frtn = MatchSeventeenthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 3:
                    frtn = MatchEighteenthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 4:
                    // Labels 4, 5 and 6 are the flatmap steps of closure id 0. They bind the head
                    // to FunctionTwo, the operands to Slot3 and the suffix to Slot2.
                    frtn = BindProductEightExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    frtn = BindProductEightTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    frtn = BindProductEightSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    // Resumes the split search one element past the saved position, starting from
                    // the saved frame that has no Slot1 binding.
                    frtn = EvaluateProductEightSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    // The frame comes from arg.getHead() and is adjoined onto this closure's env.
                    // It is kept in the shared static InternalFunction.addjoinresult, which the
                    // next line reads straight away, so the body runs with that frame's bindings
                    // visible.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    frtn = EvaluateProductNineForm(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 9:
                    // Labels 9 to 17 repeat the same roles for closure id 1, labels 18 to 26 for
                    // closure id 2, and labels 27 to 35 for closure id 3.
                    frtn = MatchEleventhKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 10:
                    frtn = MatchTwelfthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 11:
                    frtn = MatchThirteenthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 12:
                    frtn = MatchFourteenthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 13:
                    frtn = BindProductSixExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    frtn = BindProductSixFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    frtn = BindProductSixSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    frtn = EvaluateProductSixSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 17:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    frtn = EvaluateProductSevenForm(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 18:
                    frtn = MatchSixthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 19:
                    frtn = MatchSeventhKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 18, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 20:
                    frtn = MatchEighthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 19, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 21:
                    frtn = MatchNinthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 22:
                    frtn = BindProductExpressionFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 23:
                    frtn = BindProductSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 24:
                    frtn = EvaluateProductThreeSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 25:
                    frtn = EvaluateProductTwoSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 26:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    frtn = EvaluateProductFiveForm(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 27:
                    frtn = MatchFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 28:
                    frtn = MatchSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 27, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 29:
                    frtn = MatchThirdKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 28, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 30:
                    frtn = MatchFourthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 29, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 31:
                    frtn = BindExpressionFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 32:
                    frtn = BindSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 33:
                    frtn = EvaluateSegmentFrameBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 34:
                    frtn = EvaluateSegmentExpressions(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 35:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    frtn = EvaluateProductOne(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
                return frtn;
            }
            /// <summary>
            /// Selects which matcher and body pair apply runs. Only the values 0 to 3 have a case
            /// there; any other value leaves joinresult and frtn null, and apply returns null.
            /// </summary>
            int closureid = 0;
            /// <summary>
            /// cid is stored as closureid, and env goes to the base ClosureAtom, where call and
            /// apply read it.
            /// </summary>
            public StreamClosure2(int cid, Environment env, Globals globals) : base(env) {
                closureid = cid;
            }
            /// <summary>
            /// Matches args with the chain chosen by closureid and evaluates that chain's body. exp
            /// acts as a mode flag: CallXOperatorSymbol asks for the results of all frames, and any
            /// other value asks for one result or, when nothing matches, the fallback below.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals) {
                Flowable frtn = null;
                Flowable joinresult = null;
                switch (closureid) {
                    // The trailing else pairs with the inner if. When the match stream is not
                    // empty and exp is not CallXOperatorSymbol, the body runs once with only the
                    // first frame (getHead). With CallXOperatorSymbol, every frame is flatmapped
                    // through label 35.
                    case 3:
                        joinresult = EvaluateExpressionList(args, env, globals);
                        if (joinresult != KStream.theEmptyStream) if (exp != OperatorSymbols.CallXOperatorSymbol) frtn = EvaluateProductOne(env.adjoin(joinresult.getHead()), globals);
                        else frtn = joinresult.flatmap(new GenericInternalFunction(this, 35, new object[] { globals }));
                        break;
                    // Closure id 2: the multiply body for the first frame, or label 26 for all
                    // frames.
                    case 2:
                        joinresult = EvaluateProductTwo(args, env, globals);
                        if (joinresult != KStream.theEmptyStream) if (exp != OperatorSymbols.CallXOperatorSymbol) frtn = EvaluateProductFiveForm(env.adjoin(joinresult.getHead()), globals);
                        else frtn = joinresult.flatmap(new GenericInternalFunction(this, 26, new object[] { globals }));
                        break;
                    // Closure id 1: the subtract body for the first frame, or label 17 for all
                    // frames.
                    case 1:
                        joinresult = EvaluateProductSixItem(args, env, globals);
                        if (joinresult != KStream.theEmptyStream) if (exp != OperatorSymbols.CallXOperatorSymbol) frtn = EvaluateProductSevenForm(env.adjoin(joinresult.getHead()), globals);
                        else frtn = joinresult.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                        break;
                    // Closure id 0: the add body for the first frame, or label 8 for all frames.
                    case 0:
                        joinresult = EvaluateProductEightItem(args, env, globals);
                        if (joinresult != KStream.theEmptyStream) if (exp != OperatorSymbols.CallXOperatorSymbol) frtn = EvaluateProductNineForm(env.adjoin(joinresult.getHead()), globals);
                        else frtn = joinresult.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
                        break;
                }
                // Runs only when no frame matched, and the else chain pairs with the inner if.
                // CallXOperatorSymbol gets the empty stream, and a SymbolAtom exp is returned as
                // it is. Anything else throws UnknownErrorException carrying exp's text, or "Out
                // of the language" when exp is null.
                if (joinresult == KStream.theEmptyStream) if (exp == OperatorSymbols.CallXOperatorSymbol) frtn = KStream.theEmptyStream;
                else if (exp is SymbolAtom) frtn = exp;
                else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                // After a successful match, this is the body result or the flatmapped stream set
                // in the switch.
                return frtn;
            }
        }
    }
