/*
 * Matches s-expressions against patterns and returns streams of binding frames. Each matcher gives
 * back the empty stream on failure, or the Frame it was given extended with new bindings, which
 * serves as a one-solution stream. Multi-step matches hand the rest of the input to
 * GenericInternalFunction continuations through flatmap. Segment matchers try every split point of
 * a list and interleave the first success with a GenericPromise that yields the later splits
 * lazily. Several methods adjoin a match frame to the Environment and call functions looked up by
 * symbol, so a binding made by one step, such as SymbolCatalog.z150681, is read back by the next.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    ///Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    ///</summary>
    public partial class ClosureDispatchAtom : ClosureAtom
    {
        
        /// <summary>
        /// Matches a list one element at a time. The head is bound and checked here, and the tail
        /// travels inside continuation 9 with env and globals, to be matched per surviving frame.
        /// </summary>
        public  Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return this.CheckMatchConsistency(this.BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else
            {
                // An empty input list yields no solutions rather than an unchanged frame.
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchSegmentsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Passes the list as both segment start and current position, so BindSegment starts
            // from the whole list.
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        
        public  Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds SymbolCatalog.m50736 to a SegmentAtom running from exp to Compound.nil, which
            // covers the whole remaining list. The extended frame is returned directly as the
            // single result.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50736, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Filters a candidate match by running ExtendMatches in an environment that can see the
        /// candidate's bindings. A non-empty matchresult must be a Frame, because it is cast to one
        /// before being adjoined.
        /// </summary>
        public  Flowable CheckMatchConsistency(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable result = null;
                // Adjoining the frame is what lets ExtendMatches read SymbolCatalog.z150681 as
                // bound by BindExpression.
                result = this.ExtendMatches(env.adjoin((Frame)matchresult), globals);
                if ((result == KStream.theEmptyStream))
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    if ((result != Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Several answers are each handed to continuation 8, which carries the
                    // original frame.
                    result = result.flatmap(new GenericInternalFunction(this, 8, new object[] {
                                    matchresult}));
                }
                return result;
            }
        }
        
        /// <summary>
        /// Builds a two-element argument list with cross and Compound.consFunc: first the value of
        /// SymbolCatalog.z150681, then the result of calling the function bound to
        /// SymbolCatalog.m50724 with no arguments. It applies the function bound to
        /// SymbolCatalog.m50730 to that list, so for a bound value v the call receives (v r), where
        /// r is the zero-argument result.
        /// </summary>
        public  Flowable ExtendMatches(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z150681).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m50724).apply(Compound.nil, ((Flowable)(null)), globals).cross(Compound.consFunc, Compound.nil)), ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Records the current expression under SymbolCatalog.z150681 for ExtendMatches to read.
        /// The frame itself is the one-solution result.
        /// </summary>
        public  Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z150681, exp));
            return cframe;
        }
        
        /// <summary>
        /// A symbolic argument cannot be reduced, so it throws instead of returning a stream.
        /// </summary>
        public  Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE))
            {
                // For FALSE, calls the function at SymbolCatalog.z150719 with the list (result of
                // calling z150721 with no arguments, value of z150633), then passes each answer to
                // continuation 6. Any other constant comes back unchanged.
                return env.lookupVariable(SymbolCatalog.z150719).apply(env.lookupVariable(SymbolCatalog.z150721).apply(Compound.nil, ((Flowable)(null)), globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z150633).cross(Compound.consFunc, Compound.nil)), ((Flowable)(null)), globals).flatmap(new GenericInternalFunction(this, 6, new object[] {
                                env, 
                                globals}));
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Has the same shape as ReduceFalseCondition, except that the FALSE case calls
        /// SymbolCatalog.m50720 in place of z150721 and continues with continuation 5.
        /// </summary>
        public  Flowable ReduceNegatedCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE))
            {
                return env.lookupVariable(SymbolCatalog.z150719).apply(env.lookupVariable(SymbolCatalog.m50720).apply(Compound.nil, ((Flowable)(null)), globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z150633).cross(Compound.consFunc, Compound.nil)), ((Flowable)(null)), globals).flatmap(new GenericInternalFunction(this, 5, new object[] {
                                env, 
                                globals}));
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Gives constants back as they are, with no extra call on FALSE. A symbolic argument still
        /// throws.
        /// </summary>
        public  Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        public  Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks the expression against SymbolCatalog.z150713 and continues only when
            // WfeHelper returns a non-null expression. Its cdr, the argument list, is then bound.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150713)) != null))
            {
                return this.BindQuadArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only with exactly four arguments, binding them in order. For (a b c d), z150707
        /// gets a, m50708 gets b, z150709 gets c and m50710 gets d. A list of three or five
        /// arguments yields the empty stream.
        /// </summary>
        public  Flowable BindQuadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 4))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z150707, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m50708, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z150709, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m50710, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable RunIfChecks(Environment env, Globals globals)
        {
            // Chains three ifinternalfunction steps over the value of SymbolCatalog.m50706, and
            // forceAllSolutions makes the lazy stream run every step. The stream's answers are
            // thrown away; the method returns FALSE whatever happens.
            env.lookupVariable(SymbolCatalog.m50706).flatmap(new ifinternalfunction(3778, 3777, this, env, globals)).flatmap(new ifinternalfunction(3780, 3779, this, env, globals)).flatmap(new ifinternalfunction(3782, 3781, this, env, globals)).forceAllSolutions();
            return Globals.FALSE;
        }
        
        public  Flowable MatchLiteral(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts the literal itself, or a typed expression that wraps it. Any other
            // expression fails. The frame is not changed on success.
            if ((!(expr.equalp(SymbolCatalog.z150697)) 
                        && (!(expr.typedExpressionp()) 
                        || !(expr.getExpression().equalp(SymbolCatalog.z150697)))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public  Flowable MatchQuotedTemplate(Environment env, Globals globals)
        {
            // Calls the function at SymbolCatalog.m50630 with three arguments: nil,
            // Builtins.z150631, and a quoted ten-symbol list. Only the first answer, taken with
            // getHead, is matched below.
            Sexp expr = env.lookupVariable(SymbolCatalog.m50630).apply(((Sexp)(Compound.nil)).cross(Compound.consFunc, ((Sexp)(Builtins.z150631)).cross(Compound.consFunc, ((Sexp)(new QuotedAtom(new Compound(SymbolCatalog.z150623, new Compound(SymbolCatalog.m50632, new Compound(SymbolCatalog.z150633, new Compound(SymbolCatalog.m50634, new Compound(SymbolCatalog.z150635, new Compound(SymbolCatalog.m50636, new Compound(SymbolCatalog.z150637, new Compound(SymbolCatalog.m50638, new Compound(SymbolCatalog.z150639, new Compound(SymbolCatalog.m50640, Compound.nil))))))))))))).cross(Compound.consFunc, Compound.nil))), ((Flowable)(null)), globals).getHead();
            Flowable result = null;
            Frame localBindings = PairFrame.nil;
            // Only the first solution frame of the string match is used. It is adjoined so that
            // SymbolCatalog.m50676, the segment bound by MatchInterleavedSegments, can be read.
            if ((result = this.MatchStringAtom(expr, localBindings, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // Appends the segment bound to m50676 onto an empty list and passes that as the
                // argument list to the function at SymbolCatalog.m50680.
                return env.lookupVariable(SymbolCatalog.m50680).apply(env.lookupVariable(SymbolCatalog.m50676).cross(Compound.appendFunc, Compound.nil), ((Flowable)(null)), globals);
            }
            else if ((result = this.BindSimpleValue(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                // Otherwise returns the template value just bound to SymbolCatalog.z150681.
                return env.lookupVariable(SymbolCatalog.z150681);
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        public  Flowable BindSimpleValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z150681, expr));
            return cframe;
        }
        
        public  Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                // A string is matched as its list of characters. Any other expression fails.
                return this.MatchStringChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first character must equal Builtins.z150677 and is consumed. A list that is
            // empty or starts with another character fails.
            if (((exp != Compound.nil) 
                        && exp.car.equalp(Builtins.z150677)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil))
            {
                // A second character is required. It goes to EvaluateInterleaved, and the
                // remaining characters ride in continuation 4. For the chars (M x y) with M as the
                // marker, x is evaluated and (y) is carried forward.
                return this.EvaluateInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchSequenceFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Passes the list as both start and position, so the first segment tried is empty.
            return this.MatchInterleavedSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The segment bound to SymbolCatalog.m50676 is the same object that setEnd mutates, so it
        /// always covers iseg up to the current split point. For (a b K c), where K matches
        /// Builtins.m50666, the attempts at a and at b fail. At K the segment is (a b) and (c) is
        /// matched further.
        /// </summary>
        public  Flowable MatchInterleavedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame mframe = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m50676, seg));
            for (; (exp != Compound.nil); seg.setEnd(exp))
            {
                if ((result = this.SkipLeadingMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first successful split is returned at once. Later splits are produced
                    // lazily by promise 3, which uses the saved mframe, without this binding.
                    return result.interleave(new GenericPromise(this, 3, new object[] {
                                    exp, 
                                    iseg, 
                                    mframe, 
                                    env, 
                                    globals}));
                }
                exp = exp.cdr;
            }
            // Tries the final split, with the segment covering the whole list and nothing left
            // over.
            return this.SkipLeadingMarker(exp, cframe, env, globals);
        }
        
        public  Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining list must begin with the Builtins.m50666 marker, which is dropped
            // before the next segment is matched.
            if (((exp != Compound.nil) 
                        && exp.car.equalp(Builtins.m50666)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchSegmentBindings(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks split points like MatchInterleavedSegments, binding the prefix to
        /// SymbolCatalog.z150665. MatchSingleElement accepts only a one-element rest, so the
        /// segment ends up holding all but the last element. For (p q r), z150665 is (p q) and r is
        /// matched alone.
        /// </summary>
        public  Flowable MatchSegmentBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame mframe = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z150665, seg));
            for (; (exp != Compound.nil); seg.setEnd(exp))
            {
                if ((result = this.MatchSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 2, new object[] {
                                    exp, 
                                    iseg, 
                                    mframe, 
                                    env, 
                                    globals}));
                }
                exp = exp.cdr;
            }
            // Here exp is Compound.nil, so MatchSingleElement fails and no match is found.
            return this.MatchSingleElement(exp, cframe, env, globals);
        }
        
        public  Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when exactly one element remains.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                return this.MatchElementInterleave(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchElementInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The marker-token result comes first. Promise 1, built from the same element and
            // frame, supplies the alternative solutions lazily.
            Frame mframe = cframe;
            Flowable result = null;
            result = this.MatchMarkerToken(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 1, new object[] {
                            exp, 
                            mframe, 
                            env, 
                            globals}));
        }
        
        public  Flowable MatchSeparatorToken(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only on an element equal to Builtins.z150651, leaving the frame unchanged.
            if (!(exp.equalp(Builtins.z150651)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public  Flowable MatchMarkerToken(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only on an element equal to Builtins.m50650, leaving the frame unchanged.
            if (!(exp.equalp(Builtins.m50650)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
    }
}
