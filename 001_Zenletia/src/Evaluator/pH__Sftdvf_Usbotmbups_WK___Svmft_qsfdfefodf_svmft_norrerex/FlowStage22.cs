/*
 * Rewrites a list of s-expressions for four rules. Each rule finds an element headed by
 * BitXorSymbol, rebuilds the list around it, and applies the rule's own operator to the result.
 * Every rule runs the same chain. The Match entry starts from an empty PairFrame. The Segment step
 * scans positions left to right and binds the prefix to Slot1Symbol. The Check and Operator steps
 * accept a Compound headed by BitXorSymbol, binding that head to FunctionTwoSymbol and its
 * arguments to Slot3Symbol. The Rest step binds the suffix to Slot2Symbol. Build reads those slots
 * back through an environment adjoined with a matched frame. Continuations go to the stream
 * library as GenericInternalFunction and GenericPromise objects carrying a label and a state
 * array, and call turns each label back into a method of this class. apply picks the rule from
 * closureid and chooses between rebuilding only the first match at once and returning a lazy
 * stream over all matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// One closure atom covering four rules with an identical code shape. The instance's closureid
    /// picks the rule in apply, while the labels used with call are fixed per rule: GreaterThan
    /// uses 0 to 2, LessOrEqual 3 to 5, GreaterOrEqual 6 to 8 and Is 9 to 11. Changing a label
    /// number means changing both the place that creates the continuation and the matching case in
    /// call.
    /// </summary>
    public class FlowStage22 :Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry for the Is rule. Passing exp as both the scan position and iseg makes the prefix
        /// bound at the first position empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from PairFrame.nil, so the only bindings in a result are the four
            // slots this chain adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchIsSegment(exp,exp,vars,env,globals);
        }
        /// <summary>
        /// Scans exp for the first position whose element matches and returns that position's
        /// frames, followed lazily by the frames of every later position. iseg marks the start of
        /// the whole list and stays fixed across resumptions. cframe is the frame to extend; it is
        /// kept in vars so that a resumption starts again without this call's Slot1Symbol binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The prefix segment runs from iseg up to the position being tried. It is created once
            // and moved forward by setEnd, so the single Slot1Symbol binding below always refers
            // to the current prefix. For (x (BitXorSymbol p q) y), the first try has an empty
            // prefix and the second has the prefix (x).
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom me = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
            // Slot1Symbol is bound once, before the loop, because the SegmentAtom it holds changes
            // in place. For that reason a resumption rebuilds from vars and a new SegmentAtom
            // rather than reusing this cframe.
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol,me));
            // The step advances exp and then calls setEnd, so the segment's end always equals the
            // element being tried. On the first non-empty result the method returns, so me is not
            // moved again and the returned frames keep their prefix. The promise with label 10
            // holds this position, and call resumes the scan at its cdr with a fresh segment from
            // the same iseg. interleave merges those later answers with this position's answers.
            for (; exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, me.setEnd (exp) )
                if ((res = MatchIsElements(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{exp,iseg,vars,env,globals}));
            // Reached only when no position produced a result. exp is nil at this point, so this
            // call returns the empty stream. An empty input list arrives here at once.
            return MatchIsElements(exp,cframe,env,globals);
        }
        /// <summary>
        /// Tries the single element at the head of exp and gives the empty stream for nil. Each
        /// frame the element check yields is handed to label 9, which adds the suffix after the
        /// element. An element can therefore produce several answers only if the check does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIsElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The state array order (exp.cdr, env, globals) must match how call unpacks label
                // 9. The frame itself arrives as call's arg.
                return CheckIsElement (exp.car,cframe,env,globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation body for label 9. exp is already the list after the matched element, and
        /// cframe is a frame that matched that element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindIsRestSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot2Symbol to a segment from exp to the end of the list and returns the extended
        /// frame as the result. In the example the suffix is (y); when the matched element is last,
        /// exp is nil and the suffix is empty. iseg is taken for the common segment signature.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Filters one element through WfeHelper.wfeCheckExpression. A null result rejects the
        /// element with the empty stream. Any other result is cast to Compound and checked for the
        /// operator, so the cast throws if the helper returns something non-null that is not a
        /// Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
                return MatchIsOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp),cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a Compound whose head is BitXorSymbol, given either bare or as a typed
        /// expression whose inner expression is BitXorSymbol. Any other head, and the empty list,
        /// gives the empty stream, so the element is skipped and the scan moves on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIsOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // First test: the head equals BitXorSymbol directly, which skips the typed check.
                if (!exp.car.equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                    // typedExpressionp is tested first, so getExpression is only called on heads
                    // that are typed expressions.
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                // The head is bound as found, typed wrapper included. Build therefore reapplies
                // the same operator object that appeared in the input.
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol,exp.car));
                // Drops the operator, so what remains is the argument list bound next. For
                // (BitXorSymbol p q) this leaves (p q).
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp is passed twice to fit the segment signature; only the first copy is used for
            // the binding.
            return BindIsHead(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot3Symbol to the operator's arguments, from exp to the end of the list, and
        /// returns the frame. This frame is what flows on to the Rest step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Rebuilds the list from the slot values visible through env, so env must already contain
        /// a matched frame. Reading from the inside: FunctionTwoSymbol is applied to the
        /// Slot3Symbol arguments, and the result is consed onto nil and passed to ParenSymbol. That
        /// paren result is consed onto the Slot2Symbol suffix, the Slot1Symbol prefix is appended
        /// in front, and IsSymbol is applied to the whole list. For prefix (x), element
        /// (BitXorSymbol p q) and suffix (y), IsSymbol receives x, then ParenSymbol applied to a
        /// one-element list holding BitXorSymbol applied to (p q), then y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildIs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.IsSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.ParenSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
        }
        /// <summary>
        /// Entry for the GreaterOrEqual rule. It follows MatchIs step for step and differs only in
        /// its labels 6 to 8 and in the outer operator Build applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchGreaterOrEqualSegment(exp,exp,vars,env,globals);
        }
        /// <summary>
        /// Same position scan as MatchIsSegment. The promise with label 7 resumes after the matched
        /// position from the saved frame vars.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterOrEqualSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom me = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol,me));
            // Moving exp and the segment end together keeps the prefix in Slot1Symbol aligned with
            // the element being tried.
            for (; exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, me.setEnd (exp) )
                if ((res = MatchGreaterOrEqualElements(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,iseg,vars,env,globals}));
            // exp is nil here, so this returns the empty stream when no position matched.
            return MatchGreaterOrEqualElements(exp,cframe,env,globals);
        }
        /// <summary>
        /// Label 6 carries exp.cdr, env and globals, so call can bind the suffix after this element
        /// to each frame the check yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterOrEqualElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return CheckGreaterOrEqualElement (exp.car,cframe,env,globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation body for label 6; exp is the list after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterOrEqualRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindGreaterOrEqualRestSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot2Symbol to the suffix from exp to the list's end, which is empty when the
        /// match was the last element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterOrEqualRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Rejects the element when wfeCheckExpression gives null; any other result must be a
        /// Compound for the cast to hold.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGreaterOrEqualElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
                return MatchGreaterOrEqualOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp),cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses the same BitXorSymbol test as MatchIsOperator, so this rule also looks for
        /// BitXorSymbol inside its list. It binds the head, typed wrapper included, to
        /// FunctionTwoSymbol and the arguments through BindGreaterOrEqualHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterOrEqualOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!exp.car.equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol,exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindGreaterOrEqualHead(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot3Symbol to the operator's arguments and returns the frame for the Rest step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterOrEqualHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same rebuild as BuildIs: prefix, then ParenSymbol around the one-element list holding
        /// FunctionTwoSymbol applied to the arguments, then suffix. The operator applied to the
        /// whole list is GreaterOrEqualSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGreaterOrEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.GreaterOrEqualSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.ParenSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
        }
        /// <summary>
        /// Entry for the LessOrEqual rule, starting from PairFrame.nil with an empty prefix. Its
        /// continuation labels are 3 to 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchLessOrEqualSegment(exp,exp,vars,env,globals);
        }
        /// <summary>
        /// Same position scan as the other rules. Label 4 resumes at the element after a matched
        /// position, with the original iseg and the frame saved in vars.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessOrEqualSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom me = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol,me));
            // The loop stops at the first position with results, so later positions are only
            // examined when the interleaved stream is forced past the promise.
            for (; exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, me.setEnd (exp) )
                if ((res = MatchLessOrEqualElements(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new object[]{exp,iseg,vars,env,globals}));
            return MatchLessOrEqualElements(exp,cframe,env,globals);
        }
        /// <summary>
        /// Label 3 packs exp.cdr, env and globals, and call passes each matching frame to
        /// BindLessOrEqualRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessOrEqualElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return CheckLessOrEqualElement (exp.car,cframe,env,globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation body for label 3, binding the suffix after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessOrEqualRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLessOrEqualRestSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot2Symbol to the segment from exp to the end of the list and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessOrEqualRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// A null result from wfeCheckExpression rejects the element; otherwise it is treated as a
        /// Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLessOrEqualElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
                return MatchLessOrEqualOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp),cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires BitXorSymbol as the head, bare or typed. The head is bound to
        /// FunctionTwoSymbol, and the rest goes on as the argument segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessOrEqualOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!exp.car.equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol,exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindLessOrEqualHead(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot3Symbol to the argument segment from exp to the end and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessOrEqualHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same rebuild as BuildIs, with LessOrEqualSymbol applied to the rebuilt list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLessOrEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.LessOrEqualSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.ParenSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
        }
        /// <summary>
        /// Entry for the GreaterThan rule, using labels 0 to 2. Like the other entries, it starts
        /// with an empty frame and an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterThan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchGreaterThanSegment(exp,exp,vars,env,globals);
        }
        /// <summary>
        /// Same position scan as the other rules. Label 1 resumes after the matched position with a
        /// new prefix segment from iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterThanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vars = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom me = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol,me));
            // Each step shifts the scan position and the end of the Slot1Symbol segment together.
            for (; exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, me.setEnd (exp) )
                if ((res = MatchGreaterThanElements(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{exp,iseg,vars,env,globals}));
            // Returns the empty stream, since exp is nil once the loop finishes without a match.
            return MatchGreaterThanElements(exp,cframe,env,globals);
        }
        /// <summary>
        /// Label 0 packs exp.cdr, env and globals for BindGreaterThanRest, applied to each frame
        /// the element check yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterThanElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return CheckGreaterThanElement (exp.car,cframe,env,globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation body for label 0; exp is the remainder after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterThanRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindGreaterThanRestSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot2Symbol to the suffix from exp to the end and returns the frame as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterThanRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Passes only elements for which wfeCheckExpression gives a non-null value, cast to
        /// Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGreaterThanElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
                return MatchGreaterThanOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp),cframe,env,globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same BitXorSymbol head test as the other rules. The matched head is bound to
        /// FunctionTwoSymbol, and its arguments go to BindGreaterThanHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterThanOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!exp.car.equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(Zenletia.Evaluator.OperatorRules.OperatorSymbols.BitXorSymbol)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol,exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindGreaterThanHead(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Slot3Symbol to the arguments after the operator and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterThanHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same rebuild as BuildIs, applying GreaterThanSymbol to prefix, paren-wrapped operator
        /// application and suffix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGreaterThan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.GreaterThanSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.ParenSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.Evaluator.OperatorRules.OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
        }
        /// <summary>
        /// Dispatches every continuation this class creates. state holds what the creating method
        /// packed, and arg is what the stream supplies: a Frame for the Rest labels and a match
        /// result for the build labels. The resumption labels take all of their input from state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            switch (label) {
                // Labels 0, 3, 6 and 9 come from the Elements methods. state[0] is the list after
                // the matched element, state[1] the environment and state[2] the globals, and arg
                // is cast to the Frame produced for that element.
                case 0:{
                    return BindGreaterThanRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); }
                // Labels 1, 4, 7 and 10 come from the Segment promises. state[0] is the position
                // that matched, so scanning resumes at its cdr. state[1] is the fixed iseg and
                // state[2] is the frame saved before the Slot1Symbol binding.
                case 1:{
                    return MatchGreaterThanSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); }
                // Labels 2, 5, 8 and 11 come from apply's lazy path. The head of each match result
                // is adjoined to this closure's env, and the rule's Build runs in that
                // environment, with globals taken from state[0].
                case 2:{
                    // The adjoined environment passes through the static field
                    // InternalFunction.addjoinresult before use. Its value is whatever the most
                    // recent build label stored there.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return BuildGreaterThan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); }
                case 3:{
                    return BindLessOrEqualRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); }
                case 4:{
                    return MatchLessOrEqualSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); }
                case 5:{
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return BuildLessOrEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); }
                case 6:{
                    return BindGreaterOrEqualRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); }
                case 7:{
                    return MatchGreaterOrEqualSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); }
                case 8:{
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return BuildGreaterOrEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); }
                case 9:{
                    return BindIsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); }
                case 10:{
                    return MatchIsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); }
                case 11:{
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return BuildIs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);} 
            };
            // A label outside 0 to 11 falls through the switch and returns null.
            return null;
        }
        /// <summary>
        /// Selects the rule that apply runs: 0 GreaterThan, 1 LessOrEqual, 2 GreaterOrEqual, 3 Is.
        /// </summary>
        private int closureid=0;
        /// <summary>
        /// The environment goes to the ClosureAtom base, and apply and the build labels read it as
        /// env. cid picks the rule for this instance's whole lifetime.
        /// </summary>
        public FlowStage22(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid=cid;
        }
        /// <summary>
        /// Runs the selected rule on args. exp chooses the mode by reference comparison. If it is
        /// CallXOperatorSymbol, every match is returned lazily, each rebuilt by a build label.
        /// Otherwise only the first match is rebuilt, immediately, from first.getHead().
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
            // Each case stores the match stream in first, so the check after the switch can tell a
            // failed match from a successful one.
            switch (closureid) {
            	// Is rule: its lazy path uses label 11.
            	case 3 : 
	                // A non-empty match with a non-CallXOperatorSymbol exp sets res and breaks.
	                // With CallXOperatorSymbol it returns the flatmapped stream directly.
	                if ((first = MatchIs(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    	if (exp!=Zenletia.Evaluator.OperatorRules.OperatorSymbols.CallXOperatorSymbol) {
                        	// Only the first frame is used in this mode. For prefix (x), element
                        	// (BitXorSymbol p q) and suffix (y), res is the single rebuild of that
                        	// match.
                        	res = BuildIs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead()),globals);
                    	} else return first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{globals}));
                	break;
            	// GreaterOrEqual rule: its lazy path uses label 8.
            	case 2 : 
	                if ((first = MatchGreaterOrEqual(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    	if (exp!=Zenletia.Evaluator.OperatorRules.OperatorSymbols.CallXOperatorSymbol) {
                        	res = BuildGreaterOrEqual(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead()),globals);
                    	} else return first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{globals}));
                	break;
            	// LessOrEqual rule: its lazy path uses label 5.
            	case 1 : 
	                if ((first = MatchLessOrEqual(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    	if (exp!=Zenletia.Evaluator.OperatorRules.OperatorSymbols.CallXOperatorSymbol) {
                        	res = BuildLessOrEqual(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead()),globals);
                    	} else return first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals}));
                	break;
            	// GreaterThan rule: its lazy path uses label 2.
            	case 0 : 
	                if ((first = MatchGreaterThan(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    	if (exp!=Zenletia.Evaluator.OperatorRules.OperatorSymbols.CallXOperatorSymbol) {
                        	res = BuildGreaterThan(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead()),globals);
                    	} else return first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{globals}));
                	break;
            }
            // No match. In CallXOperatorSymbol mode the empty stream is returned. Otherwise a
            // SymbolAtom exp is returned unchanged, and any other exp raises UnknownErrorException
            // carrying its text, or "Out of the language" when exp is null. A closureid outside 0
            // to 3 never sets first, so this test is false and apply returns null.
            if (first == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                if (exp==Zenletia.Evaluator.OperatorRules.OperatorSymbols.CallXOperatorSymbol)
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    res = exp;
                else  throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language": exp.ToString());
            // res holds the single rebuild, the empty stream or exp, depending on the branch taken
            // above.
            return res;
        }
    }
}
