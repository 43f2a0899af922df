/*
 * Finds, in a list of expressions, each element that is a compound headed by BitOrSymbol, either
 * bare or as a typed expression, and rewrites the list around that element. A match is recorded in
 * a Frame with four bindings: Slot1 for the elements before it, FunctionTwo for its head, Slot3
 * for its remaining elements, and Slot2 for the elements after it. The class holds four families
 * of methods that differ only in their labels and in the outer operator symbol they compose with:
 * Segments (Divide), Alternatives (Multiply), Negation (Subtract) and Conjunction (Add). apply
 * chooses a family by closureid, runs its search from an empty frame, and composes the rewrite
 * from one match or from every match. Steps that need to happen later are packed as a label plus a
 * state array into GenericPromise or GenericInternalFunction objects, and call dispatches them
 * back to the right method. All stream and list-end checks compare references against the
 * KStream.theEmptyStream and Compound.nil singletons.
 */
namespace Zenletia.Evaluator.PrecedenceRules {
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    
    
    
    /// <summary>
    /// A closure whose behavior is fixed by the closureid given at construction; env is the
    /// environment inherited from ClosureAtom and is used both for lookups and for adjoining match
    /// frames.
    /// </summary>
    public class QueryClosure25 : ClosureAtom {
         /// <summary>
         /// Entry point of the Segments search: it starts from the empty PairFrame and uses the
         /// whole list as both the scan position and the start of the Slot1 prefix.
         /// </summary>
         public Flowable ExecuteSegments(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return ExecuteSegmentsInFrame(exp, exp, cframe, env, globals);
                
         }
         
         /// <summary>
         /// Scans the suffixes of exp and stops at the first position whose element yields a
         /// non-empty stream of frames. Later positions are not evaluated yet but are left to a
         /// promise, so matches are produced lazily, one position at a time. iseg stays fixed as
         /// the start of the prefix, while exp moves forward.
         /// </summary>
         public Flowable ExecuteSegmentsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                // The frame as it was on entry, before Slot1 is bound; the continuation resumes
                // from this frame so that it can rebind Slot1 with its own segment.
                Frame nextframe = cframe;
                Flowable val = null;
                // The prefix segment runs from iseg up to, but not including, exp; it starts empty
                // because exp equals iseg on the first call.
                SegmentAtom seatom = new SegmentAtom(iseg, exp);
                // Slot1 is bound before the loop, and the same SegmentAtom object is then
                // stretched in place by setEnd, so the binding always shows the prefix for the
                // current position.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seatom));
                while ((object)exp!= (object)Compound.nil) {
                    // The result is the stream of frames for a match at exp's first element; the
                    // theEmptyStream sentinel means that element is not a match.
                    if (((object)(val = ExecuteSequence(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                        Flowable res = val;
                        QueryClosure25 _self = this;
                        int label = 10;
                        // State layout for label 10: the current position, the prefix start, the
                        // entry frame, the environment and the globals; call resumes the search at
                        // exp.cdr.
                        object[] state = new object[] {exp,iseg,nextframe,env,globals};
                        // The frames for this position are interleaved with the lazily computed
                        // frames of later positions. The shared SegmentAtom is not mutated after
                        // this return, and the continuation creates a new one, so frames already
                        // yielded keep their Slot1 end.
                        return res.interleave(new GenericPromise(_self, label, state));
                    }
                    // No match here, so the element is moved into the prefix; for example, after
                    // two misses on (a b c) the Slot1 segment covers a and b.
                    exp = exp.cdr;
                    seatom.setEnd(exp);
                }
                // exp is Compound.nil at this point, so this call always returns theEmptyStream;
                // an empty list or a list without a match gives no frames.
                return ExecuteSequence(exp, cframe, env, globals);
         }
         /// <summary>
         /// Tests the first element of exp as the match candidate and, for each frame that results,
         /// binds Slot2 to whatever follows that element.
         /// </summary>
         public Flowable ExecuteSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    // Yields frames that hold FunctionTwo and Slot3 for this element, or
                    // theEmptyStream if it does not qualify.
                    Flowable res = ExecuteExpression(exp.car, cframe, env, globals);
                    QueryClosure25 _self = this;
                    int label = 9;
                    // State layout for label 9: the suffix after the candidate, the environment
                    // and the globals; the frame arrives later as the flatmap argument.
                    object[] state = new object[] {exp.cdr,env,globals};
                    return res.flatmap(new GenericInternalFunction(_self, label, state));
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// Continuation for label 9: receives the suffix after the matched element together with
         /// one frame produced for that element.
         /// </summary>
         public Flowable ExecuteSegmentsWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindSegmentFrame(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Completes the match by binding Slot2 to everything from exp to the end of the list;
         /// iseg is not read here.
         /// </summary>
         public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                // The assignment to cframe has no further effect; the extended frame itself is
                // what gets returned as the Flowable result.
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
         }
         
         /// <summary>
         /// Candidates go through WfeHelper.wfeCheckExpression first; a null from it rejects the
         /// element, and any other result is cast to Compound, so a non-compound value would fail
         /// this cast.
         /// </summary>
         public Flowable ExecuteExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((object)(exp = WfeHelper.wfeCheckExpression(exp))) != null) {
                    return ExecuteCompound(((Compound)(object)(exp)), cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// Accepts a compound whose head either equals BitOrSymbol or is a typed expression whose
         /// inner expression equals BitOrSymbol; an empty compound or any other head gives
         /// theEmptyStream.
         /// </summary>
         public Flowable ExecuteCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    if ( !exp.car.equalp(OperatorSymbols.BitOrSymbol)) {
                        // The typedExpressionp test comes first, so getExpression is only reached
                        // on heads that are typed expressions.
                        if ( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)) {
                            return KStream.theEmptyStream;
                        }
                    }
                    // The head is stored as written, typed wrapper included, so the composed
                    // result reapplies the same head value.
                    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                    exp = exp.cdr;
                }
                else {
                    return KStream.theEmptyStream;
                }
                // exp now points past the head, so Slot3 receives the compound's arguments; for (|
                // x y) that is x y.
                return BindRemainderFrame(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Binds Slot3 to the rest of the matched compound, from exp to its end, and returns the
         /// extended frame; iseg is not read.
         /// </summary>
         public Flowable BindRemainderFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            }
         
         /// <summary>
         /// Builds the rewrite for one match frame adjoined to env: Divide applied to Slot1, then
         /// the value of Paren applied to a one-element list, then Slot2. That one element is
         /// FunctionTwo applied to Slot3. The cross calls join these pieces with appendFunc and
         /// consFunc. For a b (| x y) c it gives Divide over a, b, Paren of the list holding |
         /// applied to x y, and c.
         /// </summary>
         public Flowable ComposeBindings(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                                                                      .cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            
         /// <summary>
         /// Entry point of the Alternatives search; it works exactly like ExecuteSegments, starting
         /// from the empty PairFrame.
         /// </summary>
         public Flowable ExecuteAlternatives(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return ExecuteAlternativesInFrame(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// The same lazy, position-by-position scan as ExecuteSegmentsInFrame, with label 7 to
         /// resume at the next position and label 6 to bind the suffix.
         /// </summary>
         public Flowable ExecuteAlternativesInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame nextframe = cframe;
                Flowable val = null;
                SegmentAtom seatom = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seatom));
                while ((object)exp!= (object)Compound.nil) {
                    if (((object)(val = ExecuteAlternativeSequence(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                        Flowable res = val;
                        QueryClosure25 _self = this;
                        // Label 7 in call resumes this method at exp.cdr from the entry frame
                        // nextframe.
                        int label = 7;
                        object[] state = new object[] {exp,iseg,nextframe,env,globals};
                        return res.interleave(new GenericPromise(_self, label, state));
                    }
                    exp = exp.cdr;
                    seatom.setEnd(exp);
                }
                return ExecuteAlternativeSequence(exp, cframe, env, globals);
         }
         /// <summary>
         /// Same role as ExecuteSequence, with the Alternatives checks and label 6 for the Slot2
         /// binding.
         /// </summary>
         public Flowable ExecuteAlternativeSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    Flowable res = ExecuteAlternativeExpression(exp.car, cframe, env, globals);
                    QueryClosure25 _self = this;
                    int label = 6;
                    object[] state = new object[] {exp.cdr,env,globals};
                    return res.flatmap(new GenericInternalFunction(_self, label, state));
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// Continuation for label 6; it binds Slot2 to the elements after the matched one.
         /// </summary>
         public Flowable BindAlternativesFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindAlternativesSegment(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Binds Slot2 to exp through the end of the list; iseg is not read.
         /// </summary>
         public Flowable BindAlternativesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
         }
         
         /// <summary>
         /// Same filter as ExecuteExpression: a null from wfeCheckExpression means no match, and
         /// any other result is cast to Compound.
         /// </summary>
         public Flowable ExecuteAlternativeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((object)(exp = WfeHelper.wfeCheckExpression(exp))) != null) {
                    return ExecuteAlternativeCompound(((Compound)(object)(exp)), cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// Same head test as ExecuteCompound: BitOrSymbol either bare or wrapped as a typed
         /// expression; the head is bound to FunctionTwo and its arguments to Slot3.
         /// </summary>
         public Flowable ExecuteAlternativeCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    if ( !exp.car.equalp(OperatorSymbols.BitOrSymbol)) {
                        if ( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)) {
                            return KStream.theEmptyStream;
                        }
                    }
                    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                    exp = exp.cdr;
                }
                else {
                    return KStream.theEmptyStream;
                }
                return BindAlternativeRemainder(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Binds Slot3 to the arguments of the matched compound.
         /// </summary>
         public Flowable BindAlternativeRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            }
         
         /// <summary>
         /// Same shape as ComposeBindings, but the outer operator is the value bound to
         /// MultiplySymbol in the adjoined environment.
         /// </summary>
         public Flowable ComposeAlternatives(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                                                                      .cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
         
         /// <summary>
         /// Entry point of the Negation search; same start as ExecuteSegments, from an empty frame.
         /// </summary>
         public Flowable ExecuteNegation(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return ExecuteNegationInFrame(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// The same scan as ExecuteSegmentsInFrame, with label 4 to resume at the next position
         /// and label 3 to bind the suffix.
         /// </summary>
         public Flowable ExecuteNegationInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame nextframe = cframe;
                Flowable val = null;
                SegmentAtom seatom = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seatom));
                while ((object)exp!= (object)Compound.nil) {
                    if (((object)(val = ExecuteNegationSequence(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                        Flowable res = val;
                        QueryClosure25 _self = this;
                        int label = 4;
                        object[] state = new object[] {exp,iseg,nextframe,env,globals};
                        return res.interleave(new GenericPromise(_self, label, state));
                    }
                    exp = exp.cdr;
                    seatom.setEnd(exp);
                }
                return ExecuteNegationSequence(exp, cframe, env, globals);
         }
         /// <summary>
         /// Tests exp's first element with the Negation checks and flatmaps label 3 over the frames
         /// that result.
         /// </summary>
         public Flowable ExecuteNegationSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    Flowable res = ExecuteNegationExpression(exp.car, cframe, env, globals);
                    QueryClosure25 _self = this;
                    int label = 3;
                    object[] state = new object[] {exp.cdr,env,globals};
                    return res.flatmap(new GenericInternalFunction(_self, label, state));
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// Continuation for label 3; it binds Slot2 to the elements after the matched one.
         /// </summary>
         public Flowable BindNegationFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindNegationSegment(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Binds Slot2 to the trailing segment; iseg is not read.
         /// </summary>
         public Flowable BindNegationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
         }
         
         /// <summary>
         /// The same wfeCheckExpression filter and Compound cast as the other families.
         /// </summary>
         public Flowable ExecuteNegationExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((object)(exp = WfeHelper.wfeCheckExpression(exp))) != null) {
                    return ExecuteNegationCompound(((Compound)(object)(exp)), cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// The same BitOrSymbol head test and FunctionTwo binding as ExecuteCompound.
         /// </summary>
         public Flowable ExecuteNegationCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    if ( !exp.car.equalp(OperatorSymbols.BitOrSymbol)) {
                        if ( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)) {
                            return KStream.theEmptyStream;
                        }
                    }
                    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                    exp = exp.cdr;
                }
                else {
                    return KStream.theEmptyStream;
                }
                return BindNegationRemainder(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Binds Slot3 to the arguments of the matched compound.
         /// </summary>
         public Flowable BindNegationRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            }
         
         /// <summary>
         /// Same shape as ComposeBindings, but the outer operator is the value bound to
         /// SubtractSymbol.
         /// </summary>
         public Flowable ComposeNegation(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                                                                      .cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
            
         /// <summary>
         /// Entry point of the Conjunction search, used when closureid is 0.
         /// </summary>
         public Flowable ExecuteConjunction(Compound exp, Environment env, Globals globals) {
                Frame cframe = PairFrame.nil;
                return ExecuteConjunctionInFrame(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// The same scan as ExecuteSegmentsInFrame, with label 1 to resume at the next position
         /// and label 0 to bind the suffix.
         /// </summary>
         public Flowable ExecuteConjunctionInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame nextframe = cframe;
                Flowable val = null;
                SegmentAtom seatom = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seatom));
                while ((object)exp!= (object)Compound.nil) {
                    if (((object)(val = ExecuteConjunctionSequence(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                        Flowable res = val;
                        QueryClosure25 _self = this;
                        int label = 1;
                        object[] state = new object[] {exp,iseg,nextframe,env,globals};
                        return res.interleave(new GenericPromise(_self, label, state));
                    }
                    exp = exp.cdr;
                    seatom.setEnd(exp);
                }
                return ExecuteConjunctionSequence(exp, cframe, env, globals);
         }
         /// <summary>
         /// Tests exp's first element with the Conjunction checks and flatmaps label 0 over the
         /// frames that result.
         /// </summary>
         public Flowable ExecuteConjunctionSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    Flowable res = ExecuteConjunctionExpression(exp.car, cframe, env, globals);
                    QueryClosure25 _self = this;
                    int label = 0;
                    object[] state = new object[] {exp.cdr,env,globals};
                    return res.flatmap(new GenericInternalFunction(_self, label, state));
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// Continuation for label 0; it binds Slot2 to the elements after the matched one.
         /// </summary>
         public Flowable BindConjunctionFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindConjunctionSegment(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Binds Slot2 to the trailing segment; iseg is not read.
         /// </summary>
         public Flowable BindConjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
         }
         
         /// <summary>
         /// The same wfeCheckExpression filter and Compound cast as the other families.
         /// </summary>
         public Flowable ExecuteConjunctionExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((object)(exp = WfeHelper.wfeCheckExpression(exp))) != null) {
                    return ExecuteConjunctionCompound(((Compound)(object)(exp)), cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
         }
         
         /// <summary>
         /// The same BitOrSymbol head test and FunctionTwo binding as ExecuteCompound.
         /// </summary>
         public Flowable ExecuteConjunctionCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp!= (object)Compound.nil) {
                    if ( !exp.car.equalp(OperatorSymbols.BitOrSymbol)) {
                        if ( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol)) {
                            return KStream.theEmptyStream;
                        }
                    }
                    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                    exp = exp.cdr;
                }
                else {
                    return KStream.theEmptyStream;
                }
                return BindConjunctionRemainder(exp, exp, cframe, env, globals);
         }
         
         /// <summary>
         /// Binds Slot3 to the arguments of the matched compound.
         /// </summary>
         public Flowable BindConjunctionRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            }
         
         /// <summary>
         /// Same shape as ComposeBindings, but the outer operator is the value bound to AddSymbol.
         /// </summary>
         public Flowable ComposeConjunction(Environment env, Globals globals) {
                return env.lookupVariable(OperatorSymbols.AddSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol)
                                                                      .cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol)
                                                                      .apply(env.lookupVariable(OperatorSymbols.Slot3Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, Compound.nil), null, globals)
                                                                      .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol)
                                                                      .cross(Compound.appendFunc, Compound.nil))), null, globals);
            }
         
         /// <summary>
         /// Dispatches deferred steps by label, three per family: Conjunction uses 0 to 2, Negation
         /// 3 to 5, Alternatives 6 to 8 and Segments 9 to 11. Within each group, the first label
         /// binds Slot2 (state: suffix, env, globals; arg is the frame), the second resumes the
         /// scan (state: position, prefix start, entry frame, env, globals) and the third composes
         /// one match (state: globals). A label outside 0 to 11 returns null.
         /// </summary>
         public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
                case 0: {
                    res = BindConjunctionFrame(((Compound)state[0]), ((Frame)(object)arg)
                                    , ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 1: {
                    // The scan resumes one position past the match that created this promise, with
                    // the prefix still starting at the original list head.
                    res = ExecuteConjunctionInFrame(((Compound)state[0]).cdr, ((Compound)state[1])
                                    , ((Frame)(object)state[2]), ((Environment)state[3])
                                    , ((Globals)state[4]));
                    break;
                }
                case 2: {
                    // Compose labels adjoin the frame taken from arg.getHead() to this closure's
                    // own env, not to an environment from state. The result is written to the
                    // static InternalFunction.addjoinresult and then read back, so that field is
                    // shared by every caller.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    res = ComposeConjunction(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 3: {
                    res = BindNegationFrame(((Compound)state[0]), ((Frame)(object)arg)
                                    , ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 4: {
                    res = ExecuteNegationInFrame(((Compound)state[0]).cdr, ((Compound)state[1])
                                    , ((Frame)(object)state[2]), ((Environment)state[3])
                                    , ((Globals)state[4]));
                    break;
                }
                case 5: {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    res = ComposeNegation(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 6: {
                    res = BindAlternativesFrame(((Compound)state[0]), ((Frame)(object)arg)
                                    , ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 7: {
                    res = ExecuteAlternativesInFrame(((Compound)state[0]).cdr, ((Compound)state[1])
                                    , ((Frame)(object)state[2]), ((Environment)state[3])
                                    , ((Globals)state[4]));
                    break;
                }
                case 8: {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    res = ComposeAlternatives(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 9: {
                    res = ExecuteSegmentsWithFrame(((Compound)state[0]), ((Frame)(object)arg)
                                    , ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 10: {
                    res = ExecuteSegmentsInFrame(((Compound)state[0]).cdr, ((Compound)state[1])
                                    , ((Frame)(object)state[2]), ((Environment)state[3])
                                    , ((Globals)state[4]));
                    break;
                }
                case 11: {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    res = ComposeBindings(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
            }
            return res;
        }
        /// <summary>
        /// Chooses the family that apply runs: 0 Conjunction, 1 Negation, 2 Alternatives, 3
        /// Segments.
        /// </summary>
        private int closureid = 0;
         
         /// <summary>
         /// globals is accepted but not stored; only env goes to the base class.
         /// </summary>
         public QueryClosure25(int cid, Environment env, Globals globals) : 
                 base(env) {
             closureid = cid;
        }
        
         /// <summary>
         /// Runs the search chosen by closureid on args. exp works as a mode flag:
         /// CallXOperatorSymbol asks for a stream with one rewrite per match, and any other value
         /// asks for the rewrite of the first match only. If nothing matches, a symbol passed as
         /// exp becomes the result.
         /// </summary>
         public override Flowable apply(Compound args, Flowable exp, Globals globals) {
                Flowable val = null;
                Flowable expl = null;
                // For a closureid outside 0 to 3 no case runs, so expl stays null and is not the
                // empty stream; the method then returns a null val.
                switch (closureid) {
                    case 3: {
                        expl = ExecuteSegments(args, env, globals);
                        if ((object)expl != (object)KStream.theEmptyStream) {
                            if ((object)exp!= (object)OperatorSymbols.CallXOperatorSymbol) {
                                // Single-result mode forces only the head of the match stream; the
                                // later positions held in the interleave promise are never
                                // evaluated.
                                val = ComposeBindings((env.adjoin(((Frame)(object)expl.getHead()))), globals);
                            }
                            else {
                                Flowable res = expl;
                                QueryClosure25 _self = this;
                                int label = 11;
                                object[] state = new object[] {globals};
                                // All-results mode: label 11 composes each match frame lazily
                                // through flatmap.
                                val = res.flatmap(new GenericInternalFunction(_self, label, state));
                            }
                        }
                        break;
                    }
                    case 2: {
                        expl = ExecuteAlternatives(args, env, globals);
                        if ((object)expl != (object)KStream.theEmptyStream) {
                            if ((object)exp!= (object)OperatorSymbols.CallXOperatorSymbol) {
                                val = ComposeAlternatives((env.adjoin(((Frame)(object)expl.getHead()))), globals);
                            }
                            else {
                                Flowable res = expl;
                                QueryClosure25 _self = this;
                                int label = 8;
                                object[] state = new object[] {globals};
                                // Label 8 composes each Alternatives match.
                                val = res.flatmap(new GenericInternalFunction(_self, label, state));
                            }
                        }
                        break;
                    }
                    case 1: {
                        expl = ExecuteNegation(args, env, globals);
                        if ((object)expl != (object)KStream.theEmptyStream) {
                            if ((object)exp!= (object)OperatorSymbols.CallXOperatorSymbol) {
                                val = ComposeNegation((env.adjoin(((Frame)(object)expl.getHead()))), globals);
                            }
                            else {
                                Flowable res = expl;
                                QueryClosure25 _self = this;
                                int label = 5;
                                object[] state = new object[] {globals};
                                // Label 5 composes each Negation match.
                                val = res.flatmap(new GenericInternalFunction(_self, label, state));
                            }
                        }
                        break;
                    }
                    case 0: {
                        expl = ExecuteConjunction(args, env, globals);
                        if ((object)expl != (object)KStream.theEmptyStream) {
                            if ((object)exp!= (object)OperatorSymbols.CallXOperatorSymbol) {
                                val = ComposeConjunction((env.adjoin(((Frame)(object)expl.getHead()))), globals);
                            }
                            else {
                                Flowable res = expl;
                                QueryClosure25 _self = this;
                                int label = 2;
                                object[] state = new object[] {globals};
                                // Label 2 composes each Conjunction match.
                                val = res.flatmap(new GenericInternalFunction(_self, label, state));
                            }
                        }
                        break;
                    }
                }
                // Reached only when no family found a match; what happens next depends on exp.
                if ((object)expl == (object)KStream.theEmptyStream) {
                    // In all-results mode, no match simply produces an empty stream.
                    if ((object)exp==(object)OperatorSymbols.CallXOperatorSymbol) {
                        val = KStream.theEmptyStream;
                    }
                    else 
                        if (exp is SymbolAtom) {
                            // Otherwise a symbol given as exp is returned unchanged as the
                            // fallback value.
                            val = exp;
                        }
                        else {
                            // Any other exp raises UnknownErrorException with exp's text; a null
                            // exp gives the fixed message instead, because calling ToString on
                            // null would throw.
                            throw new UnknownErrorException((((exp)==null) ? "Out of the language" :exp.ToString()));
                        }
                }
                return val;
            }
    }
}
