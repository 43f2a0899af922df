namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;

    /// <summary>
    /// A ClosureAtom whose apply runs the matching pipeline of this class. The constructor's
    /// integer selects the behaviour of apply, and call is the single entry point for every
    /// deferred step created here, keyed by labels 0 to 29.
    /// </summary>
    public class JoinClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Starts matching from PairFrame.nil and passes exp twice: once as the suffix to walk, and
        /// once as iseg, the fixed start of the left segment. An empty argument list gives the
        /// empty stream, because EvaluateEach's loop never runs and its final EvaluateSingle call
        /// sees nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // aux_love starts empty, so the only bindings a result frame gains in this class are
            // the ones added for LeftParamOptSymbol, ParamsSymbol and OperationSymbol.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_love = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateEach(exp, exp, aux_love, env, globals);
        }
        /// <summary>
        /// Tries each suffix of exp as the point where the left segment ends, with iseg as its
        /// fixed start. For args (p q r) it tests (p q r), then (q r), then (r). EvaluateSingle
        /// rejects the first two because they hold more than one element, so only (r) is evaluated,
        /// with the segment running from (p q r) to (r). On the first non-empty result it returns
        /// that stream interleaved with a promise to continue the search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame as it was before the LeftParamOptSymbol binding, so the search
            // resumed by label 28 adds its own fresh binding instead of stacking a second one on
            // this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_defer = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expflow = null;
            // The segment begins with iseg as its start and exp as its end. This same object is
            // bound below and later moved by setEnd, so the binding follows the loop without being
            // added again.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Bound once before the loop. Because segatom is changed in place, the frame handed to
            // EvaluateSingle always sees the segment's current end.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.LeftParamOptSymbol, segatom));
            // The increment advances exp first and then passes the new suffix to setEnd, so the
            // segment's end equals the suffix being tested when EvaluateSingle runs. Returning at
            // the first non-empty stream leaves segatom fixed at that end for the frames in it.
            // The label 28 promise stores the matched suffix, iseg, the saved frame, env and
            // globals in the order that case 28 reads them.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segatom.setEnd(exp)) if ((expflow = EvaluateSingle(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return expflow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (28), new Object[]{exp, iseg, cframe_defer, env, globals}));
            // Reached only after the loop has used up every suffix. exp is therefore nil here, and
            // EvaluateSingle returns the empty stream.
            return EvaluateSingle(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a one-element list and passes its sole element to EvaluateWithBinding. nil
        /// and lists of two or more elements give the empty stream, which is what makes the split
        /// in EvaluateEach leave exactly one element after the left segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return EvaluateWithBinding(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs the element through CheckAndEvaluate. Then, through label 27, it binds
        /// OperationSymbol in every frame that comes out, and the value bound is the element
        /// exactly as it was passed to this method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowdeep = null;
            flowdeep = CheckAndEvaluate(exp, cframe, env, globals);
            // exp, env and globals are stored in that order, matching how case 27 unpacks them.
            // The frame arrives later as the stream element.
            return flowdeep.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (27), new Object[]{exp, env, globals}));
        }
        /// <summary>
        /// Binds OperationSymbol to the element that matched and returns the frame itself as the
        /// result. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.OperationSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// A null result from wfeCheckExpression rejects the element with the empty stream. Any
        /// other result is cast to Compound and evaluated as a sequence whose head must be an
        /// operator symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment replaces only this method's copy of exp, so EvaluateWithBinding still
            // binds the unchecked element.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the compound's first element against the operator symbols. For every frame that
        /// matches, label 26 then binds the rest of the compound under ParamsSymbol. Example: for a
        /// compound of AssignSymbol followed by a and b, the head is accepted by MatchKeyword27 and
        /// the frame receives a segment over (a b). An empty compound gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable expflow = EvaluateInterleaved(exp.car, cframe, env, globals);
                // Stores exp.cdr rather than exp, so case 26 receives only the operands that
                // follow the operator.
                return expflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (26), new Object[]{exp.cdr, env, globals}));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Hands the operand list to BindSegment as both the segment start and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ParamsSymbol to a SegmentAtom running from exp to Compound.nil, so it covers the
        /// operand list to its end, and returns the frame itself as the result stream. iseg, env
        /// and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.ParamsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Tries all 27 operator matchers against one element. MatchKeyword27 runs first, and the
        /// rest are deferred through the promise chain in call: label 25 runs MatchKeyword26 and
        /// defers label 24, continuing down to label 0, which runs MatchKeyword01 and defers
        /// nothing. The merged stream holds the frame once for each matcher that accepts the
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cframe is not changed in this method, so cframe_defer is the same frame that every
            // later matcher in the chain receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_defer = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowdeep = null;
            flowdeep = MatchKeyword27(exp, cframe, env, globals);
            // The state order (element, frame, env, globals) is the layout that every case from 0
            // to 25 reads and passes on.
            return flowdeep.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (25), new Object[]{exp, cframe_defer, env, globals}));
        }
        /// <summary>
        /// Accepts exp if it equals SubtractSymbol, or if it is a typed expression whose inner
        /// expression equals SubtractSymbol. On a match it returns cframe unchanged as the result;
        /// otherwise it returns the empty stream. The other MatchKeyword methods repeat this test,
        /// each for its own OperatorSymbols member.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword01(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// When exp is not a typed expression, the || returns before getExpression is called, so
// getExpression runs only on values for which typedExpressionp is true.
if (!(exp.equalp(OperatorSymbols.SubtractSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.SubtractSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // No binding is added for the operator itself. A match shows only in the fact that a
            // frame comes back.
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword02(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.AddSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.AddSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword03(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.ShiftRightSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword04(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.ShiftLeftSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword05(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.IsSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.IsSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword06(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.GreaterOrEqualSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword07(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.LessOrEqualSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword08(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.GreaterThanSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword09(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.LessThanSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.LessThanSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.NotEqualSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.EqualSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.EqualSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.BitAndSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.BitAndSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.BitXorSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.BitXorSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.BitOrSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.BitOrSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword15(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.LogicalAndSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword16(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.LogicalOrSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword17(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.ConditionalSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.ConditionalSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword18(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.BitOrAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.BitOrAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword19(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.BitXorAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.BitXorAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword20(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.BitAndAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.BitAndAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword21(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.ShiftRightAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.ShiftRightAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword22(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.ShiftLeftAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.ShiftLeftAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword23(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.SubtractAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.SubtractAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword24(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.AddAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.AddAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword25(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.DivideAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.DivideAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Second matcher in the chain, reached through label 25.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword26(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.MultiplyAssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.MultiplyAssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// First matcher in the chain. EvaluateInterleaved calls it directly, and no case in call
        /// runs it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword27(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp.equalp(OperatorSymbols.AssignSymbol)))
 if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(OperatorSymbols.AssignSymbol))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Builds and applies the call from bindings visible in env, read from the inside out. The
        /// OperationSymbol value is combined with Compound.nil through consFunc, and the value
        /// under ParenSymbol is applied to that. The result is combined with nil through consFunc
        /// again, the LeftParamOptSymbol segment is joined in front through appendFunc, and the
        /// value under SubtractSymbol is applied to the joined list. ParamsSymbol is not looked up.
        /// No frame built here binds SubtractSymbol or ParenSymbol, so both must resolve through
        /// the rest of env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // null is the exp argument of both apply calls. When the target is a JoinClosure2 with
            // closureid 0 whose arguments produce no frames, that null reaches the throw in apply,
            // whose message is then Out of the language.
            return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply((env.lookupVariable(OperatorSymbols.LeftParamOptSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply((env.lookupVariable(OperatorSymbols.OperationSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// label selects the step, state holds the arguments saved when the promise or function was
        /// created, and arg is the stream element for the flatmap labels 26, 27 and 29. Labels 0 to
        /// 25 run the operator matchers, 26 binds the operands, 27 binds the matched element, 28
        /// resumes the split search, and 29 handles one frame on the CallXOperatorSymbol path.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            switch(label) {
            // Label 0 ends the matcher chain: MatchKeyword01 is returned alone, with no further
            // promise.
            case 0: {
output = MatchKeyword01(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
            }
            // Labels 1 to 25 share one shape. Label n runs matcher n+1 and interleaves it with a
            // promise for label n-1 built from the same four state values, so changing one label
            // number shifts which matcher runs next.
            case 1: {
output = MatchKeyword02(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (0), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 2: {
output = MatchKeyword03(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (1), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 3: {
output = MatchKeyword04(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (2), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 4: {
output = MatchKeyword05(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (3), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 5: {
output = MatchKeyword06(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (4), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 6: {
output = MatchKeyword07(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (5), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 7: {
output = MatchKeyword08(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (6), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 8: {
output = MatchKeyword09(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (7), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 9: {
output = MatchKeyword10(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (8), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 10: {
output = MatchKeyword11(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (9), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 11: {
output = MatchKeyword12(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (10), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 12: {
output = MatchKeyword13(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (11), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 13: {
output = MatchKeyword14(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (12), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 14: {
output = MatchKeyword15(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (13), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 15: {
output = MatchKeyword16(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (14), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 16: {
output = MatchKeyword17(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (15), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 17: {
output = MatchKeyword18(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (16), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 18: {
output = MatchKeyword19(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (17), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 19: {
output = MatchKeyword20(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (18), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 20: {
output = MatchKeyword21(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (19), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 21: {
output = MatchKeyword22(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (20), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 22: {
output = MatchKeyword23(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (21), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 23: {
output = MatchKeyword24(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (22), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 24: {
output = MatchKeyword25(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (23), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            case 25: {
output = MatchKeyword26(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (24), new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
            }
            // Label 26 comes from EvaluateSequence's flatmap. state holds the operands, env and
            // globals, and arg is a frame produced by a matcher.
            case 26: {
output = EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
            }
            // Label 27 comes from EvaluateWithBinding's flatmap. state holds the unchecked
            // element, env and globals, and arg is a frame that already binds ParamsSymbol.
            case 27: {
output = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
            }
            // Resumes EvaluateEach one step past the suffix that matched, using the saved frame
            // that lacks this call's LeftParamOptSymbol binding. For args (p q r) the matched
            // suffix is (r), so the search resumes at nil.
            case 28: {
output = EvaluateEach(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break;
            }
            // Reached from apply's CallXOperatorSymbol branch, once for each frame in the argument
            // stream. env here is the closure's inherited member, not a parameter, and the frame
            // is taken from arg.getHead().
            case 29: {
// The adjoined environment is written to a static field before use, so that field holds the
// environment from the most recent frame processed by any caller.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
output = ApplyCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
break;
            }
            }
            // output is still null when label matches no case.
            return output;
        }
        /// <summary>
        /// Set by the constructor and read by apply. Only the value 0 makes apply evaluate its
        /// arguments.
        /// </summary>
        int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, where apply and label 29 read it. The globals argument
        /// is not stored, because apply and the deferred steps use the globals passed into apply.
        /// </summary>
        public JoinClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// For closureid 0, evaluates args into a stream of frames. With an ordinary exp, only the
        /// first frame is adjoined to env and passed to ApplyCrossProduct. With
        /// CallXOperatorSymbol, every frame goes through label 29 and the results are flat-mapped
        /// together. If the arguments produce no frames, CallXOperatorSymbol gives the empty
        /// stream, a SymbolAtom exp is returned as the result, and anything else throws
        /// UnknownErrorException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            int _closureid_ = closureid;
            // Both start as null. argflow becomes the empty stream only when EvaluateAll finds no
            // split that matches.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expflow = null, argflow = null;
            // With any other closureid, argflow stays null, so neither block assigns expflow and
            // apply returns null.
            if (_closureid_ == 0) {
                // FirstStageClosure Definition.
                argflow = EvaluateAll(args, env, globals);
                // argflow.getHead() is cast to Frame, so the first element of the argument stream
                // must be a frame for this branch to proceed.
                if (argflow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if (exp != OperatorSymbols.CallXOperatorSymbol) expflow = ApplyCrossProduct(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argflow.getHead())), globals); else expflow = argflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (29), new Object[]{globals}));
            }
            // Primitive streams case.
            if (argflow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if (exp == OperatorSymbols.CallXOperatorSymbol) expflow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) expflow = exp; else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return expflow;
        }
    }
}
