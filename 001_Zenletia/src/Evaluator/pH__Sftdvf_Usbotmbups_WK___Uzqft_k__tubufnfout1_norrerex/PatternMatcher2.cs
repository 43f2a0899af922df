/*
 * Matches an s-expression against four alternative shapes and yields a lazy stream of binding
 * frames, one for each way the input fits. smatch starts from an empty frame, and MatchSequence
 * evaluates the no-argument PercentContinue form right away. It chains the other shapes through
 * numbered GenericPromise continuations that call() dispatches: label 3 tries the PercentSeq form,
 * label 2 the PercentIf form with TRUE, label 1 the PercentIf form with FALSE, and label 0 resumes
 * the PercentSeq scan one position later. Results are joined with interleave, so a later
 * alternative is only computed when the stream is forced. A successful match returns its extended
 * Frame directly as the stream, and a failed one returns KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
    /// <summary>
    /// The matcher is a Property whose continuations are routed back into this instance through the
    /// label-based call override.
    /// </summary>
    public class PatternMatcher2 : Property {
        /// <summary>
        /// Entry point for all alternatives, in this order: the PercentContinue form first, then
        /// label 3, which chains to labels 2 and 1. The promise captures the original frame, so
        /// every alternative starts from the same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _p____cframe__ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = null;
            e = MatchEmptyCheck(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __r__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(e);
            // The promise holds its arguments in a fixed order: expression, frame, environment,
            // globals. The label 3 case in call() casts them back in that order.
            return __r__.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, _p____cframe__, env, globals}));
        }
        
        /// <summary>
        /// Called from label 1, which is the last alternative in the chain, so it adds no further
        /// promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFalseBranch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Called from label 2, which interleaves this result with the label 1 alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchTrueBranch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Called from label 3, which interleaves this result with the label 2 alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchBodyStart(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields null unless exp is headed by PercentIf. Otherwise the
        /// result is cast to Compound, and its cdr is the argument list passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentIf))))) != null) {
                return MatchAfterFalse(((Compound)((exp))).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expects at least three arguments: the FALSE constant, then any single element, then an
        /// element of type ContinueStatementTrans. Everything after these is bound as a segment.
        /// For example, with arguments (FALSE x s a b), where s has the required type, the
        /// remainder (a b) is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterFalse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Uses equalp against Globals.FALSE. A nil argument list fails here before car is
            // read.
            if ((((object)(exp))!=Compound.nil && exp.car.equalp(Globals.FALSE))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // The second argument is skipped without any check, but it must exist.
            if ((((object)(exp))!=Compound.nil)) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // Only the type is checked here. AMHelper.isType receives the same symbol that the
            // constructor registers this matcher under.
            if ((((object)(exp))!=Compound.nil)) {
                if (!(AMHelper.isType(TransformSymbols.ContinueStatementTrans, (exp.car), env, globals))) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // exp now points just past the typed element, and it is passed as both segment
            // arguments.
            return BindFalseSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds EmbeddedComments to a SegmentAtom running from exp to the end of the list, which
        /// may be empty. The extended frame is returned as a one-result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFalseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(TransformSymbols.EmbeddedComments, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Same functor check as MatchFalseBranch, but it continues with the TRUE-branch argument
        /// layout.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentIf))))) != null) {
                return MatchAfterTrue(((Compound)((exp))).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expects the TRUE constant followed immediately by an element of type
        /// ContinueStatementTrans. Unlike the FALSE branch, no extra element is skipped in between.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp))!=Compound.nil && exp.car.equalp(Globals.TRUE))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((((object)(exp))!=Compound.nil)) {
                if (!(AMHelper.isType(TransformSymbols.ContinueStatementTrans, (exp.car), env, globals))) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // The remainder after the typed element becomes the S1 segment.
            return BindTrueSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S1 to the rest of the list, from exp to the end, and yields the frame as a single
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(TransformSymbols.S1, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only expressions headed by PercentSeq. The arguments go to the segment scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentSeq))))) != null) {
                return MatchBodyItems(((Compound)((exp))).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The scan starts with the segment start and the current position both at the first
        /// argument, so S1 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchBodyLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Enumerates every split of the list into prefix S1, one element of type
        /// ContinueStatementTrans, and suffix S2. For (a b c) where only b has the type, a fails
        /// and S1 grows to (a). Then b matches, which yields S1 = (a) and S2 = (c), and a promise
        /// to resume at (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            	// Keeps the frame from before the S1 binding, so a resumed scan adds its own S1
            	// without stacking a second one on top.
            	Zenletia.Kablok.Runtime.evaluator.environments.Frame _p____cframe__ = cframe;
            	Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = null;
            	// The segment runs from iseg to exp, and setEnd below extends it in place as
            	// elements are skipped.
            	SegmentAtom f = new SegmentAtom(iseg, exp);
            	cframe = cframe.addBinding(new Binding(TransformSymbols.S1, f));
            	while ((((object)(exp))!=Compound.nil)) {
                	// Returns at the first position that matches. Later positions are reached only
                	// through the label 0 promise.
                	if ((((object)((e) = (MatchBodyItem(exp, cframe, env, globals))))!=KStream.theEmptyStream)) {
                        	Zenletia.Kablok.Runtime.evaluator.streams.Flowable __r__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(e);
                        	// Label 0 resumes with exp.cdr, so the element that just matched is
                        	// not tried again.
                        	return __r__.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {exp, iseg, _p____cframe__, env, globals}));
                	}
                	{
                    	// A failed position joins the prefix. setEnd mutates f, which is already
                    	// bound in cframe, so later results see the longer S1.
                    	exp = exp.cdr;
                    	f.setEnd(exp);
                	};
            	};
            	// Reached once the list is exhausted. MatchBodyItem then receives nil and returns
            	// the empty stream.
            	return MatchBodyItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests a single position: the car must have type ContinueStatementTrans, and whatever
        /// follows it becomes S2. A nil position fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp))!=Compound.nil)) {
                if (!(AMHelper.isType(TransformSymbols.ContinueStatementTrans, (exp.car), env, globals))) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindBodySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to everything after the matched element, which may be empty, and yields the
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(TransformSymbols.S2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only expressions headed by PercentContinue. Their arguments must then be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentContinue))))) != null) {
                return FinishMatch(((Compound)((exp))).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A form with no arguments succeeds with the frame unchanged. Any argument makes this
        /// alternative fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp))==Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Dispatches a forced promise by its label and rebuilds the typed arguments from state.
        /// The arg parameter is not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            switch (label) {
                case 0: 
                    // Resumes the PercentSeq scan one position past the element stored in
                    // state[0]. It reuses the segment start and the frame from before the S1
                    // binding.
                    return MatchBodyLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                case 1: 
                    return MatchOptionalFirst((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                case 2: 
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _r1_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchFirstStep((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])); 
                        // Tries the TRUE branch and defers the FALSE branch (label 1) behind it.
                        return _r1_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));
                    }
                case 3: 
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _r7_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRestSegment((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])); 
                        // Tries the PercentSeq form and defers the TRUE and FALSE branches (label
                        // 2) behind it.
                        return _r7_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));
                    }
            }
            // An unknown label yields null, not an empty stream.
            return null;
        }
        
        /// <summary>
        /// Registers this instance in the given environment under ContinueStatementTrans, and also
        /// sets that symbol as its type.
        /// </summary>
        public PatternMatcher2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            	this.env = e;
            	this.globals = g;
            	this.type = TransformSymbols.ContinueStatementTrans;
            	this.env.defineVariable(TransformSymbols.ContinueStatementTrans, (Flowable)this);
        }
        
        /// <summary>
        /// Every match starts from PairFrame.nil, so the frames that result hold only the bindings
        /// made by this matcher.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _r0_ = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r1z = PairFrame.nil;
            _r0_ = MatchSequence(exp, r1z, env, globals);
            return _r0_;
        }
    }
}
