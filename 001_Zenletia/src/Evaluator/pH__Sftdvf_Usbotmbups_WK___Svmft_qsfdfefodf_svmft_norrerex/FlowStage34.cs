/*
 * Finds a list element that is a compound headed by BitOrSymbol and rebuilds the list around it,
 * under the rule closureid picks: 0 PreDecrement, 1 Cast, 2 Dot, 3 PostIncrement. A Match method
 * walks each position and lazily yields frames binding Slot1 to the elements before the match,
 * FunctionTwoSymbol to its operator, Slot3 to its operands and Slot2 to what follows. Deferred
 * steps carry this instance, a label and a state array, and call switches on the label to resume
 * them. apply adjoins a chosen frame to the closure environment, and the rule's Rewrite method
 * builds the new list from its slots.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// One instance serves one rule for its whole life, fixed by the closureid passed to the
    /// constructor. It reads env as an inherited member; the constructor's env argument is handed
    /// to the base constructor. Every deferred step names this instance as its
    /// DelayedCallInterface, so labels 0 to 11 form one numbering shared by all four rules, and
    /// each label must keep meaning the same step in call. The four rules build frames with the
    /// same bindings and differ in their labels and in the symbol their Rewrite method applies.
    /// </summary>
    public class FlowStage34 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Starts the PostIncrement match from the empty PairFrame. It passes exp both as the first
        /// position and as the start of the Slot1 segment, so the segment begins with its end equal
        /// to its start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ScanPostIncrement(exp, exp, startFrame, env, globals);
        }
        /// <summary>
        /// Walks the list one position at a time and stops at the first position where
        /// MatchPostIncrementAt yields a non-empty stream. That stream is returned interleaved with
        /// a promise for label 10, which resumes the walk one position later, so matches at later
        /// positions stay reachable without being scanned up front. Example: for (a b c) matching
        /// only at b, a gives the empty stream and the segment end moves to b. The call at b then
        /// returns frames, and forcing the promise later rescans c with the segment again starting
        /// at a.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPostIncrement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame as received, before this call adds Slot1. It is saved in the
            // continuation state, so a resumed walk starts from it and binds its own Slot1 instead
            // of reusing this call's frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // A single mutable segment runs from iseg to the current position. The Slot1 binding
            // below refers to this object, so moving its end with setEnd changes the prefix seen
            // through cframe. Each MatchPostIncrementAt call therefore sees the elements from iseg
            // up to its own position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // The increment step moves exp and then the segment end, in that order, so both name
            // the same position when the next test runs. Returning at the first non-empty stream
            // keeps setEnd from touching this segment again, so the prefix in frames already
            // produced stays fixed. Later positions are reached only through the label 10
            // continuation, which builds a new segment.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(matches = MatchPostIncrementAt(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                FlowStage34 self = this;
                int label = 10;
                // Label 10 reads this array by index: state[0] is the matched position, whose cdr
                // it resumes from; state[1] is the original list start for the new segment;
                // state[2] is the frame from before Slot1; then come env and globals. Reordering
                // these entries would make call pass the wrong values.
                object[] state = new object[5];
                state[0] = exp;
                state[1] = iseg;
                state[2] = startFrame;
                state[3] = env;
                state[4] = globals;
                // interleave combines this position's frames with the deferred rest of the walk,
                // which call performs for label 10 once the promise is forced.
                return found.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            }
            // Reached only when the loop has run exp down to nil, which includes an empty input
            // list. MatchPostIncrementAt then takes its nil branch, so this returns the empty
            // stream.
            return MatchPostIncrementAt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the element at this position: MatchPostIncrementElement yields frames for exp.car,
        /// and flatmap feeds each one, through label 9, to MatchPostIncrementRest together with the
        /// tail after the element. Each surviving frame therefore gains Slot2 last, after
        /// FunctionTwoSymbol and Slot3. A nil position has no element and yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchPostIncrementElement(exp.car, cframe, env, globals);
                FlowStage34 self = this;
                int label = 9;
                // Label 9 reads state[0] as the tail, state[1] as env and state[2] as globals. It
                // takes the frame from the flatmap argument, not from state.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation target for label 9. It passes the tail as both position and segment start,
        /// and BindPostIncrementRest uses only exp and cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindPostIncrementRest(exp, exp, cframe, env, globals);
        /// <summary>
        /// Binds Slot2 to the segment from exp to the end of the list, so it holds every element
        /// after the matched one, and returns the extended frame as the result. If the matched
        /// element was the last one, exp is nil and the segment runs from nil to nil. The
        /// assignment changes only this method's parameter, not any variable of the caller.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostIncrementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// wfeCheckExpression decides whether the element is examined further. A null result yields
        /// the empty stream. A non-null result replaces exp and is cast to Compound, so the cast
        /// requires any non-null result to be a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchPostIncrementOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a non-nil compound whose car is BitOrSymbol, either bare or as the expression
        /// inside a typed wrapper. Any other head, and nil, yield the empty stream without adding
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // equalp is tried on the bare car first. typedExpressionp short-circuits the
                // second test, so getExpression runs only on typed expressions.
                if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // FunctionTwoSymbol gets the car exactly as found, so a typed wrapper stays around
                // the operator when the rewrite applies it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp now points past the operator and is passed as both position and segment start.
            // An operator with no operands passes nil here.
            return BindPostIncrementOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Slot3 to the segment from the first operand to the end of the compound and returns
        /// the frame, which MatchPostIncrementAt's flatmap then hands to label 9. For an element
        /// with BitOrSymbol followed by x and y, Slot3 covers x and y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostIncrementOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Rebuilds the list from the four slots of env. Slot3 is joined with appendFunc onto nil
        /// and passed to the value of FunctionTwoSymbol. That result is consed onto nil and passed
        /// to the value of ParenSymbol. The Paren result is consed in front of Slot2 joined onto
        /// nil, and Slot1 is appended before everything. The finished list goes to the value of
        /// PostIncrementSymbol. Example: prefix a b, operands x y and tail c give a, b, the Paren
        /// result wrapping the operator result for x y, then c. Every apply here passes null as its
        /// second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewritePostIncrement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Same walk as MatchPostIncrement, for the Dot rule (closureid 2). Its deferred steps use
        /// label 6 for the element tail, 7 for resuming the walk and 8 for the rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ScanDot(exp, exp, startFrame, env, globals);
        }
        /// <summary>
        /// When two positions both match, say m and n in (m n), the first call returns m's frames
        /// interleaved with the label 7 promise. Forcing that promise calls ScanDot at n with iseg
        /// still at m and the original startFrame, so n's frames carry a Slot1 segment that already
        /// spans m. Each resumed call can in turn add one further promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanDot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // On the first call iseg equals exp. On a resumed call exp is already past iseg, so
            // the segment covers the earlier elements from the start.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Slot1 is bound once per call, before the loop, and the same cframe then serves every
            // position the loop visits.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(matches = MatchDotAt(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                FlowStage34 self = this;
                int label = 7;
                object[] state = new object[5];
                state[0] = exp;
                state[1] = iseg;
                state[2] = startFrame;
                state[3] = env;
                state[4] = globals;
                return found.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            }
            // Only reachable with exp at nil, so this yields the empty stream.
            return MatchDotAt(exp, cframe, env, globals);
        }
        /// <summary>
        /// The frame reaching MatchDotElement holds only what cframe had plus this walk's Slot1.
        /// The operator and Slot3 bindings are added further down that call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchDotElement(exp.car, cframe, env, globals);
                FlowStage34 self = this;
                // Label 6 routes each element frame to MatchDotRest with the tail after this
                // position.
                int label = 6;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs for each element frame through label 6 and only adds Slot2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindDotRest(exp, exp, cframe, env, globals);
        /// <summary>
        /// Binds Slot2 to the tail after the matched element and returns the frame. This is the
        /// value the flatmap in MatchDotAt receives back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from wfeCheckExpression ends this element's match with the empty stream.
            // Otherwise the checked expression is tested as a Dot operator.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchDotOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Same head test as the other three rules: BitOrSymbol either bare or inside a
                // typed wrapper.
                if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The operands start right after the operator.
            return BindDotOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Slot3 to the operands through the end of the compound. iseg, env and globals are
        /// not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Same construction as RewritePostIncrement, applied to the value of DotSymbol instead.
        /// env must be the closure environment adjoined with one frame from MatchDot, since that
        /// frame supplies Slot1, Slot2, Slot3 and FunctionTwoSymbol. apply builds that environment
        /// with env.adjoin, and call does the same for label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteDot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Entry for the Cast rule (closureid 1). Its deferred steps use label 3 for the element
        /// tail, 4 for resuming the walk and 5 for the rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ScanCast(exp, exp, startFrame, env, globals);
        }
        /// <summary>
        /// Matches ScanPostIncrement step for step; the four Scan methods differ only in the At
        /// method they call and the continuation label, here 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // The first test runs with the segment end still at iseg, so a match at the very first
            // element gets a Slot1 segment whose end equals its start.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(matches = MatchCastAt(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                FlowStage34 self = this;
                // Label 4 later calls ScanCast with state[0].cdr, never with state[0] itself, so a
                // resumed walk cannot return the same position twice.
                int label = 4;
                object[] state = new object[5];
                state[0] = exp;
                state[1] = iseg;
                state[2] = startFrame;
                state[3] = env;
                state[4] = globals;
                return found.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            }
            // The loop has consumed the list by this point, so MatchCastAt sees nil and returns
            // the empty stream.
            return MatchCastAt(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Each frame from MatchCastElement already holds Slot1, FunctionTwoSymbol and
                // Slot3. Label 3 adds Slot2 from the tail.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchCastElement(exp.car, cframe, env, globals);
                FlowStage34 self = this;
                int label = 3;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindCastRest(exp, exp, cframe, env, globals);
        /// <summary>
        /// Slot2 spans from the element after the match to the end of the list, and the assignment
        /// returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCastRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same gate as the other rules: a null check result means this element cannot start a
            // Cast match.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchCastOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A mismatch returns before any binding is added, so the frame passed in stays as
                // it was.
                if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // The binding is added only after the head test passes, and exp.car is stored as
                // the Flowable value.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindCastOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame with Slot3 bound to everything after the operator. An operator on its
        /// own leaves Slot3 on a nil-to-nil segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCastOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Builds the same list shape as the other Rewrite methods and applies the value of
        /// CastSymbol to it. ParenSymbol's value receives a one-element list holding the operator
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Entry for the PreDecrement rule (closureid 0). Its deferred steps use label 0 for the
        /// element tail, 1 for resuming the walk and 2 for the rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ScanPreDecrement(exp, exp, startFrame, env, globals);
        }
        /// <summary>
        /// Walks the positions for PreDecrement. A non-empty stream at a position is returned at
        /// once, joined with the label 1 promise for the positions after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPreDecrement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // MatchPreDecrementAt gets cframe with Slot1 bound to the segment as it stands at this
            // position. The comparison with theEmptyStream is by reference, so only that shared
            // instance counts as no match.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(matches = MatchPreDecrementAt(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                FlowStage34 self = this;
                // state[0] is exp, not exp.cdr; label 1 takes the cdr when it resumes.
                int label = 1;
                object[] state = new object[5];
                state[0] = exp;
                state[1] = iseg;
                state[2] = startFrame;
                state[3] = env;
                state[4] = globals;
                return found.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            }
            return MatchPreDecrementAt(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // flatmap runs over the element frames, and label 0 carries the tail, env and
                // globals in state.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchPreDecrementElement(exp.car, cframe, env, globals);
                FlowStage34 self = this;
                int label = 0;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindPreDecrementRest(exp, exp, cframe, env, globals);
        /// <summary>
        /// Slot2 gets the rest of the list after the matched element, and the frame is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreDecrementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return MatchPreDecrementOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Rejects any head other than BitOrSymbol, bare or typed, before binding anything.
                if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.BitOrSymbol)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindPreDecrementOperands(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreDecrementOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Builds the same list shape as the other Rewrite methods and hands it to the value of
        /// PreDecrementSymbol. Each lookup assumes env has been adjoined with a complete
        /// PreDecrement frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewritePreDecrement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Resumes a deferred step. label names the rule and step, state is the array saved when
        /// the step was deferred, and arg is the value the stream supplies. Labels 0, 3, 6 and 9
        /// continue an element match with the tail and treat arg as the frame. Labels 1, 4, 7 and
        /// 10 resume a walk and ignore arg. Labels 2, 5, 8 and 11 rewrite one matched result. Any
        /// other label leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 0:
                // arg is the frame built by the MatchPreDecrementElement chain, and Slot2 is added
                // to it. state comes from MatchPreDecrementAt.
                result = MatchPreDecrementRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 1:
                // Resumes the walk one position past state[0], keeping the original start in
                // state[1] and the pre-Slot1 frame in state[2].
                result = ScanPreDecrement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 2:
                // Takes arg.getHead() as the frame, whereas case 0 casts arg itself, and adjoins
                // it to the instance's env. The adjoined environment passes through the static
                // field InternalFunction.addjoinresult, which every rewrite case overwrites, and
                // the next line reads it straight away.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                // state[0] holds only globals, saved by apply for label 2.
                result = RewritePreDecrement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 3:
                // Cast counterpart of case 0: adds Slot2 to the element frame in arg.
                result = MatchCastRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                // Cast counterpart of case 1: rescans from the position after state[0].
                result = ScanCast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 5:
                // Cast counterpart of case 2: adjoins arg.getHead() to env for RewriteCast.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = RewriteCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 6:
                // Dot counterpart of case 0: adds Slot2 to the frame in arg.
                result = MatchDotRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 7:
                // Dot counterpart of case 1: resumes ScanDot one position later.
                result = ScanDot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 8:
                // Dot counterpart of case 2: the frame comes from arg.getHead().
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = RewriteDot(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 9:
                // PostIncrement counterpart of case 0: adds Slot2.
                result = MatchPostIncrementRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 10:
                // PostIncrement counterpart of case 1: resumes ScanPostIncrement.
                result = ScanPostIncrement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 11:
                // PostIncrement counterpart of case 2: feeds RewritePostIncrement.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = RewritePostIncrement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            // Null only when label matched none of the twelve cases.
            return result;
        }
        /// <summary>
        /// Set only by the constructor. apply switches on it, and a value outside 0 to 3 matches no
        /// case.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// cid fixes the rule. env goes to the base constructor, and apply and call later adjoin
        /// frames to the inherited env.
        /// </summary>
        public FlowStage34(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) => closureid = cid;
        /// <summary>
        /// Runs the rule on args. On a match, exp chooses the mode. The CallXOperatorSymbol
        /// instance, compared by reference, rewrites every matched frame lazily through flatmap.
        /// Any other exp rewrites only the head frame of the stream, straight away. The no-match
        /// handling comes after the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            object[] state;
            switch (closureid) {
            case 3:
                // args is the list to search, and env is the closure's inherited environment.
                matches = MatchPostIncrement(args, env, globals);
                // Only matches.getHead() is used in this mode, so later frames in the stream,
                // including matches behind the promise, are never forced. env.adjoin combines the
                // frame's slot bindings with the closure environment, which Rewrite also needs for
                // PostIncrementSymbol and ParenSymbol.
                if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol) result = RewritePostIncrement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals); else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                    FlowStage34 self = this;
                    int label = 11;
                    // Only globals is saved. Case 11 reads env from the instance and the frame
                    // from the stream element.
                    state = new object[1];
                    state[0] = globals;
                    // Each element of matches reaches case 11 as arg, which adjoins its head and
                    // rewrites it. The result is the combined stream of rewrites.
                    result = found.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                break;
            case 2:
                matches = MatchDot(args, env, globals);
                // Dot follows the same two modes, with label 8 for the lazy path.
                if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol) result = RewriteDot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals); else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                    FlowStage34 self = this;
                    int label = 8;
                    state = new object[1];
                    state[0] = globals;
                    result = found.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                break;
            case 1:
                matches = MatchCast(args, env, globals);
                // Cast uses label 5 for the lazy path; the eager path rewrites only the first Cast
                // frame.
                if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol) result = RewriteCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals); else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                    FlowStage34 self = this;
                    int label = 5;
                    state = new object[1];
                    state[0] = globals;
                    result = found.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                break;
            case 0:
                matches = MatchPreDecrement(args, env, globals);
                // PreDecrement uses label 2 for the lazy path.
                if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol) result = RewritePreDecrement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals); else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
                    FlowStage34 self = this;
                    int label = 2;
                    state = new object[1];
                    state[0] = globals;
                    result = found.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                break;
            }
            // Runs only when the rule produced theEmptyStream. In CallXOperatorSymbol mode the
            // empty stream is returned. Otherwise a SymbolAtom exp is returned unchanged as the
            // fallback value, and any other exp throws UnknownErrorException with exp's text, or
            // with "Out of the language" when exp is null. With an unknown closureid, matches
            // stays null, this test fails, and null is returned.
            if ((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if ((object)exp == (object)OperatorSymbols.CallXOperatorSymbol) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp; else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((object)exp == null ? "Out of the language" : ((object)exp).ToString());
            return result;
        }
    }
}
