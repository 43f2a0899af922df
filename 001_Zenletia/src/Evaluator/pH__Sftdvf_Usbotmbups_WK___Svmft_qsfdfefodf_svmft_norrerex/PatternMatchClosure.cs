/*
 * Rewrites an argument list using one of four pattern rules, chosen by closureid. Each rule looks
 * for an element headed by an operator symbol and builds a result from the parts of the list
 * around it. For rule N, MatchRuleN starts from an empty frame, and MatchRuleNSegment walks the
 * positions of the list. At each position MatchRuleNElement, MatchRuleNExpression and
 * MatchRuleNOperator test one element and bind FunctionTwoSymbol and Slot3Symbol, then
 * MatchRuleNRest binds what follows it, while Slot1Symbol holds the elements before it. BuildRuleN
 * reads these bindings back from an environment adjoined with a match frame. Deferred steps are
 * handed to GenericPromise and GenericInternalFunction with integer labels that come back through
 * call, so the labels in the matchers and the switch in call must stay in step.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Rules 0 and 1 accept elements headed by LogicalAndSymbol, and rules 2 and 3 accept elements
    /// headed by BitOrSymbol. Within each pair the rules differ only in the symbol whose value
    /// BuildRuleN applies last: PostIncrementSymbol, PostDecrementSymbol, BitXorSymbol and
    /// BitAndSymbol for rules 0 to 3. Every rule-specific method repeats the same shape with its
    /// own symbols and continuation labels.
    /// </summary>
    public class PatternMatchClosure : ClosureAtom {
        /// <summary>
        /// Entry point for rule 3. The search starts from PairFrame.nil, so a produced frame holds
        /// only the bindings the rule-3 methods add. exp is passed twice because it is both the
        /// first position tried and the start of the Slot1 prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchRule3Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position of exp in turn. It returns the matches from the first position that
        /// yields any, interleaved with a deferred search of the later positions. iseg stays fixed
        /// for the whole search as the start of the prefix. Example, assuming a and b give no
        /// match: for (a b (OP x y) c) with OP equal to BitOrSymbol, the first two positions give
        /// theEmptyStream. The third gives a frame with Slot1 covering a b, FunctionTwo bound to
        /// OP, Slot3 to x y and Slot2 to c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame as it was before Slot1Symbol is added. The deferred search of later
            // positions restarts from this frame, so a resumed search does not stack a second
            // Slot1 binding on the first.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3 = cframe;
            // Holds the last Element result; the loop tests it against theEmptyStream to decide
            // whether to stop.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            // accum is the Slot1 prefix, running from iseg up to the current position; when iseg
            // equals exp it starts out empty. Each call makes a new accum, so frames already
            // returned keep their own prefix when the search is resumed through the promise.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom accum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The same accum object is bound once here and then moved by setEnd in the loop. Every
            // Element call below therefore sees a prefix that ends at its own position.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(accum))));
            // After a position fails, exp steps to its cdr and accum's end follows, so at the k-th
            // position the prefix holds the k elements before it. Returning as soon as a position
            // gives results stops setEnd from moving the prefix of frames already handed out. The
            // deferred search uses label 10, and its state holds exp, iseg, cframe3, env and
            // globals in the order call reads them.
            for (  ; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ;  exp = exp.cdr, accum.setEnd(exp))
                if ((cstream = MatchRule3Element(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return cstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, ((System.Object)(exp)), ((System.Object)(iseg)), ((System.Object)(cframe3)), ((System.Object)(env)), ((System.Object)(globals))));
            // Reached only once exp has become nil, so Element returns theEmptyStream: no position
            // matched.
            return MatchRule3Element(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at the head of exp. For each frame that the expression match
        /// produces, flatmap continues with label 9, which binds the tail exp.cdr as Slot2. The
        /// incoming frame already carries Slot1, so result frames hold all four rule-3 bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Element(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The GenericInternalFunction state is (tail, env, globals). Label 9 in call reads
                // it in that order and receives each produced frame as arg.
                return MatchRule3Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, ((System.Object)(exp.cdr)), ((System.Object)(env)), ((System.Object)(globals))));
            } else {
                // An empty list has no element to match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 9: cframe is a frame produced by MatchRule3Expression, and exp is
        /// the tail after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRule3Rest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot2Symbol to the segment from exp to the end of the list and returns the
        /// extended frame as this match's result. Example: for the tail (c d), Slot2 covers c d.
        /// When the match is at the last position, the tail is nil and the segment both starts and
        /// ends at nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Passes the element through WfeHelper.wfeCheckExpression and matches on the value it
        /// returns. A null return means the element cannot match this rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                // The checked value is cast to Compound; a value of any other type would throw
                // InvalidCastException here.
                return MatchRule3Operator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a list whose head equals BitOrSymbol, either directly or as the inner expression
        /// of a typed expression. Anything else, including the empty list, yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Operator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The typed-expression test runs only when the plain comparison fails. Because ||
                // stops at the first true operand, getExpression is called only after
                // typedExpressionp has returned true.
                if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.BitOrSymbol)))))
                    if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.BitOrSymbol))))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                // FunctionTwoSymbol is bound to the head exactly as written, typed wrapper
                // included, so BuildRule3 applies that value rather than the bare BitOrSymbol.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Steps past the head so that the remaining operands are what Slot3 will cover.
                exp = exp.cdr;
            } else {
                // An empty element has no head to test.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The operands after the head become Slot3. exp is passed both as the list and as the
            // segment start.
            return BindRule3Head(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3Symbol to the segment from exp to the end of the list and returns the frame.
        /// For a head with no operands, the segment starts and ends at nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule3Head(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Builds rule 3's output from the bindings in env; apply passes the closure's env adjoined
        /// with one match frame. The value of Slot3Symbol goes through cross with appendFunc and
        /// nil and is passed to the FunctionTwoSymbol value. That result goes through cross with
        /// consFunc and nil and is passed to the ParenSymbol value. It is then combined with
        /// consFunc onto Slot2's segment, Slot1's segment is added in front with appendFunc, and
        /// the BitAndSymbol value is applied to the whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Slot1, Slot2, Slot3 and FunctionTwo come from the adjoined match frame. BitAndSymbol
            // and ParenSymbol are not bound by any matcher here, so they are resolved through
            // env's own lookup. Every apply call passes null as its second argument along with the
            // given globals.
            return env.lookupVariable(OperatorSymbols.BitAndSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Entry point for rule 2. It has the same shape as MatchRule3 and starts from an empty
        /// PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchRule2Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same position search as MatchRule3Segment, but label 7 marks the deferred search of
        /// later positions. cframe3 keeps the frame without Slot1 so that resumption starts clean.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            // Creates a new prefix on each call; it starts empty when iseg equals exp, is bound as
            // Slot1Symbol, and is moved with setEnd as positions fail.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom accum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(accum))));
            // Stops at the first position with any match. The final return is reached only with
            // exp nil and then gives theEmptyStream.
            for (  ; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ;  exp = exp.cdr, accum.setEnd(exp))
                if ((cstream = MatchRule2Element(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return cstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, ((System.Object)(exp)), ((System.Object)(iseg)), ((System.Object)(cframe3)), ((System.Object)(env)), ((System.Object)(globals))));
            return MatchRule2Element(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head element and hands each produced frame to label 6, which binds exp.cdr
        /// as Slot2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Element(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchRule2Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, ((System.Object)(exp.cdr)), ((System.Object)(env)), ((System.Object)(globals))));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 6: binds the tail that follows the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRule2Rest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot2Symbol covers exp up to the end of the list and is empty when exp is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Filters the element through wfeCheckExpression; a null result means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchRule2Operator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the same test as rule 3, on BitOrSymbol. Rules 2 and 3 accept the same elements and
        /// bind the same names, so a list matches rule 2 exactly when it matches rule 3; only their
        /// builders differ.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Operator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.BitOrSymbol)))))
                    if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.BitOrSymbol))))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                // Binds the head exactly as written, typed wrapper included.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRule2Head(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The operands after the head become Slot3Symbol, running to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule2Head(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Same construction as BuildRule3, except that the value of BitXorSymbol is applied last
        /// instead of BitAndSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(OperatorSymbols.BitXorSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Entry point for rule 1, which starts its search from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchRule1Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same position search as the other rules, using label 4 for the deferred search. cframe2
        /// is the frame without Slot1, so each resumption binds Slot1 afresh.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            // A new prefix from iseg to the current position, shared by all Element calls made in
            // this loop.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom accum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(accum))));
            // Advances both the position and the prefix end together. The loop returns on the
            // first position with a match and otherwise ends at nil with theEmptyStream.
            for (  ; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ;  exp = exp.cdr, accum.setEnd(exp))
                if ((cstream = MatchRule1Element(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return cstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, ((System.Object)(exp)), ((System.Object)(iseg)), ((System.Object)(cframe2)), ((System.Object)(env)), ((System.Object)(globals))));
            return MatchRule1Element(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head element and continues each frame through label 3, which binds the tail
        /// as Slot2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Element(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchRule1Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, ((System.Object)(exp.cdr)), ((System.Object)(env)), ((System.Object)(globals))));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 3: arg from call is the frame, and exp is the tail after the
        /// matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRule1Rest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot2Symbol to the segment from exp to the end of the list and returns the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Only a non-null result from wfeCheckExpression goes on to the operator test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchRule1Operator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 1 accepts a list whose head is LogicalAndSymbol, either directly or inside a typed
        /// expression. Rule 0 runs the identical test, so the two rules match the same lists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Operator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // getExpression is reached only after typedExpressionp has returned true.
                if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.LogicalAndSymbol)))))
                    if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.LogicalAndSymbol))))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                // FunctionTwoSymbol keeps the head as written, so the typed form is what
                // BuildRule1 applies.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRule1Head(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3Symbol to the operands after the head and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule1Head(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Same construction as BuildRule3, with the value of PostDecrementSymbol applied to the
        /// rebuilt list at the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Entry point for rule 0. The empty starting frame means the only bindings come from the
        /// rule-0 matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchRule0Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same position search again, using label 1 for the deferred search. cframe4 holds the
        /// frame before Slot1 is bound, and the promise carries it for resumption.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe4 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            // A new accum for each call, so frames returned by earlier calls keep their own prefix
            // end.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom accum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(accum))));
            // Each failed position moves exp and the prefix end forward by one. The first position
            // that yields anything ends the loop; reaching nil gives theEmptyStream.
            for (  ; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ;  exp = exp.cdr, accum.setEnd(exp))
                if ((cstream = MatchRule0Element(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return cstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, ((System.Object)(exp)), ((System.Object)(iseg)), ((System.Object)(cframe4)), ((System.Object)(env)), ((System.Object)(globals))));
            return MatchRule0Element(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head element and passes each frame to label 0, which binds exp.cdr as Slot2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Element(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchRule0Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, ((System.Object)(exp.cdr)), ((System.Object)(env)), ((System.Object)(globals))));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0, called with the frame from call's arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRule0Rest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot2Symbol to the rest of the list after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule0Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// wfeCheckExpression decides whether the element is tried at all; null means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchRule0Operator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a head equal to LogicalAndSymbol, directly or as the inner expression of a typed
        /// expression, and rejects the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Operator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The typed check runs only when the plain comparison fails.
                if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.LogicalAndSymbol)))))
                    if (!(exp.car.typedExpressionp()) || !(exp.car.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorSymbols.LogicalAndSymbol))))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                // The head is bound as written, and the cursor then moves on to the operands.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRule0Head(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot3Symbol to the operands and returns the completed frame for this element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule0Head(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Same construction as BuildRule3, with the value of PostIncrementSymbol applied last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Selects which rule apply runs, 0 to 3. It is set only in the constructor.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// env is passed to the base ClosureAtom, and apply, call and the Build methods read the
        /// inherited env. The globals parameter is not stored.
        /// </summary>
        public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid  = cid;
        }
        
        /// <summary>
        /// Runs the rule selected by closureid against args. When exp is not CallXOperatorSymbol,
        /// only the first match frame, match.getHead(), is built, giving a single result. When it
        /// is, flatmap builds from every match frame through label 2, 5, 8 or 11. If nothing
        /// matches, CallXOperatorSymbol gives theEmptyStream, a SymbolAtom exp is returned
        /// unchanged, and anything else throws UnknownErrorException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // For any closureid outside 0 to 3, no case runs and match and result are left null.
            switch (this.closureid) {
                case 3:
                    // match is tested against theEmptyStream with !=; that object is what the
                    // failing paths in the Operator, Expression and Element methods return.
                    match = MatchRule3(args, env, globals);
                    // Adjoining the first frame to env makes Slot1, Slot2, Slot3 and FunctionTwo
                    // visible to BuildRule3.
                    if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = BuildRule3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                        else
                            result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, ((System.Object)(globals))));
                    break;
                case 2:
                    // Rule 2 uses the same two paths, with label 8 for building from every match.
                    match = MatchRule2(args, env, globals);
                    if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = BuildRule2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                        else
                            result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, ((System.Object)(globals))));
                    break;
                case 1:
                    // Rule 1 uses the same two paths, with label 5 for building from every match.
                    match = MatchRule1(args, env, globals);
                    if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = BuildRule1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                        else
                            result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, ((System.Object)(globals))));
                    break;
                case 0:
                    // Rule 0 uses the same two paths, with label 2 for building from every match.
                    match = MatchRule0(args, env, globals);
                    if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            result = BuildRule0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                        else
                            result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, ((System.Object)(globals))));
                    break;
            }
            // Handles a failed match. Under CallXOperatorSymbol the caller gets an empty stream
            // rather than an error, so a rule that does not apply simply produces no results
            // there.
            if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == OperatorSymbols.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
            // result is one of: the single built output, a flatmapped stream of builds,
            // theEmptyStream, or exp itself.
            return result;
        }
        
        /// <summary>
        /// Receives every deferred step this class creates and dispatches on the label given to
        /// GenericInternalFunction or GenericPromise. state holds the values captured there, in
        /// creation order, and arg is the item being processed, which the Rest labels cast to
        /// Frame. Labels come in threes per rule (Rest, resume Segment, Build): 0 to 2 for rule 0,
        /// 3 to 5 for rule 1, 6 to 8 for rule 2 and 9 to 11 for rule 3.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // Rule 0 Rest: state is (tail, env, globals), as captured in MatchRule0Element.
                case 0:
                    result = MatchRule0Rest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Resumes rule 0's search one position past the match. state[0] is the position
                // that matched, so its cdr is the next one to try. state[2] is the frame saved
                // before Slot1 was bound.
                case 1:
                    result = MatchRule0Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Builds rule 0 from one match frame. Here state[0] holds only globals, and env is
                // this closure's inherited env.
                case 2:
                    // The adjoined environment is written to the static
                    // InternalFunction.addjoinresult and read straight back on the next line, so
                    // every build call overwrites it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildRule0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Rule 1 Rest, reading the same (tail, env, globals) layout as label 0.
                case 3:
                    result = MatchRule1Rest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Resumes rule 1's search at the cdr of the stored position, starting from the
                // frame without Slot1.
                case 4:
                    result = MatchRule1Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Builds rule 1 from the head of arg, going through the same static field as label
                // 2.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildRule1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Rule 2 Rest; state comes from MatchRule2Element.
                case 6:
                    result = MatchRule2Rest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Resumes rule 2's search past the stored position, with iseg still marking the
                // start of the prefix.
                case 7:
                    result = MatchRule2Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Builds rule 2 from one match frame through the static addjoinresult.
                case 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildRule2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Rule 3 Rest; arg is the frame produced by MatchRule3Expression.
                case 9:
                    result = MatchRule3Rest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Resumes rule 3's search at the next position, as captured by the promise in
                // MatchRule3Segment.
                case 10:
                    result = MatchRule3Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Builds rule 3 from the head of arg, adjoined to the inherited env.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildRule3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            // Any label outside 0 to 11 leaves result null.
            return result;
        }
    }
}
