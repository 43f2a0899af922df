/*
 * Implements five rule closures in one class: the id passed to the constructor picks, in apply,
 * which argument pattern is bound and which body runs. When the arguments do not fit, apply
 * returns an empty stream, returns exp when it is a symbol, or throws. Two bodies run pattern
 * matchers built as chains of methods. Each method takes the remaining input, the frame of
 * bindings so far and the environment, and returns either an extended frame or
 * KStream.theEmptyStream for no match. When a step yields several frames, the chain is resumed
 * through GenericInternalFunction or GenericPromise objects carrying a label and saved arguments,
 * which come back through call.
 */
namespace Zenletia.JLCA.Profiling
{
    using System;
    using Zenletia.Evaluator;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    /// <summary>
    /// Each instance keeps the environment it was created in through the base constructor. The
    /// bodies below read their parameters and free variables from env after apply adjoins the
    /// argument frame.
    /// </summary>
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Selects the body apply runs: 0 DefineRuleSet, 1 ApplyListRule, 2 BuildHeadRule, 3
        /// BuildLeftRightRule, 4 ExecuteRuleBody; any other value matches no case.
        /// </summary>
        private int closureid;
        
        /// <summary>
        /// The globals argument is not kept; apply and the bodies receive globals on each call
        /// instead.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Binds exactly two arguments in a fresh frame, the first to m226 and the second to m168.
        /// Any other count returns the empty stream, which apply treats as a failed call.
        /// BindHeadTail and BindLeftRight follow the same shape with other names.
        /// </summary>
        public Flowable BindOperandPair(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(RuleSymbols.m226, ((Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.m168, ((Flowable)(exp.car))));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 4. The three statements before the return run for their effects and are
        /// forced with forceAllSolutions, so each completes, in order, before the next one reads
        /// the environment.
        /// </summary>
        public Flowable ExecuteRuleBody(Environment env, Globals globals)
        {
            // Applies z1225 to the m168 argument only for its effects; the solutions are
            // discarded.
            env.lookupVariable(RuleSymbols.z1225).apply(
                env.lookupVariable(RuleSymbols.m168).cross(Compound.consFunc, Compound.nil),
                null, globals).forceAllSolutions();
            // Prepends the m226 argument to the list held in z1145: the new list is m140 applied
            // to m226 followed by the old elements, spliced in by appendFunc.
            env.setVariable(RuleSymbols.z1145, env.lookupVariable(RuleSymbols.m140).apply(
                env.lookupVariable(RuleSymbols.m226).cross(Compound.consFunc,
                    env.lookupVariable(RuleSymbols.z1145).cross(Compound.appendFunc, Compound.nil)),
                null, globals)).forceAllSolutions();
            // Updates m144 through the keyed search below; its result, including FALSE when
            // neither branch applies, is discarded.
            this.ProcessMatchResults(env, globals).forceAllSolutions();
            // The value of the whole call is whatever m152 returns when applied to no arguments.
            return env.lookupVariable(RuleSymbols.m152).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Rewrites the list in m144 by key. It first looks, in a subject built from m144 and m226,
        /// for a z1239 entry whose key equals the subject's last argument; a found entry is rebuilt
        /// in place. Otherwise the KeepFrame branch prepends a new entry. Only the first solution
        /// of each match is used.
        /// </summary>
        public Flowable ProcessMatchResults(Environment env, Globals globals)
        {
            // Builds the subject by applying z1229 to the current m144 and m226 values and keeps
            // only the first solution through getHead.
            Sexp subject = env.lookupVariable(RuleSymbols.z1229).apply(
                env.lookupVariable(RuleSymbols.m144).cross(Compound.consFunc,
                    env.lookupVariable(RuleSymbols.m226).cross(Compound.consFunc, Compound.nil)),
                null, globals).getHead();
            // Starts from an empty frame. A match binds z1251 (items before the entry), z1233 (its
            // key), m234, z1201, m198, z1195 and m192 (its five fields), and z1241 (items after
            // it).
            Flowable match = this.MatchFunctorHead(subject, PairFrame.nil, env, globals);
            if ((object.ReferenceEquals(match, KStream.theEmptyStream) == false))
            {
                // Adjoining the first matching frame makes these bindings visible to the lookups
                // that build the new list.
                env = env.adjoin(((Frame)(match.getHead())));
                // The new m144 is built in three parts. The prefix items are spliced in first.
                // Next comes a z1239 entry with the same key: its first field becomes m212 applied
                // to the old first field and the constant z1141, and the other four fields are
                // kept. The suffix items are spliced in last. Example: prefix (a), entry fields
                // (f1 f2 f3 f4 f5) and suffix (c) give (a, entry with (m212(f1, z1141) f2 f3 f4
                // f5), c).
                return env.setVariable(RuleSymbols.m144, env.lookupVariable(RuleSymbols.m140).apply(
                    env.lookupVariable(RuleSymbols.z1251).cross(Compound.appendFunc,
                        env.lookupVariable(RuleSymbols.z1239).apply(
                            env.lookupVariable(RuleSymbols.z1233).cross(Compound.consFunc,
                                env.lookupVariable(RuleSymbols.m140).apply(
                                    env.lookupVariable(RuleSymbols.m212).apply(
                                        env.lookupVariable(RuleSymbols.m234).cross(Compound.consFunc,
                                            ((Sexp)(TranslationConstants.z1141)).cross(Compound.consFunc, Compound.nil)),
                                        null, globals)
                                    .cross(Compound.consFunc,
                                        env.lookupVariable(RuleSymbols.z1201).cross(Compound.consFunc,
                                            env.lookupVariable(RuleSymbols.m198).cross(Compound.consFunc,
                                                env.lookupVariable(RuleSymbols.z1195).cross(Compound.consFunc,
                                                    env.lookupVariable(RuleSymbols.m192).cross(Compound.consFunc, Compound.nil))))),
                                    null, globals)
                                .cross(Compound.consFunc, Compound.nil)),
                            null, globals)
                        .cross(Compound.consFunc,
                            env.lookupVariable(RuleSymbols.z1241).cross(Compound.appendFunc, Compound.nil))),
                    null, globals));
            }
            // Reached only when no entry matched. KeepFrame returns the frame it is given, so this
            // branch runs with an empty extra frame.
            match = this.KeepFrame(subject, PairFrame.nil, env, globals);
            if ((object.ReferenceEquals(match, KStream.theEmptyStream) == false))
            {
                env = env.adjoin(((Frame)(match.getHead())));
                // Puts a new z1239 entry, built from m226 and the value of z1139, in front of the
                // existing m144 elements, which are spliced in after it.
                return env.setVariable(RuleSymbols.m144, env.lookupVariable(RuleSymbols.m140).apply(
                    env.lookupVariable(RuleSymbols.z1239).apply(
                        env.lookupVariable(RuleSymbols.m226).cross(Compound.consFunc,
                            env.lookupVariable(RuleSymbols.z1139).cross(Compound.consFunc, Compound.nil)),
                        null, globals)
                    .cross(Compound.consFunc,
                        env.lookupVariable(RuleSymbols.m144).cross(Compound.appendFunc, Compound.nil)),
                    null, globals));
            }
            // Returned only if KeepFrame gives back the empty stream.
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Matches any subject without binding anything: it returns cframe unchanged.
        /// </summary>
        public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns a non-null expression
        /// for the z1229 functor, and then matches that compound's arguments. Any other value
        /// yields the empty stream.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.z1229)));
            if (exp != null)
            {
                return this.MatchSequenceItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must be a segment holding the entries. Each frame from matching it is
        /// passed, through label 6 of call, to MatchSingleValue with the arguments after it. An
        /// empty argument list fails.
        /// </summary>
        public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) == false))
            {
                Flowable next = this.MatchSegmentAtom(exp.car, cframe, env, globals);
                return next.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when exactly one argument is left and it is equalp to the first value
        /// bound to z1233, the key taken from the matched entry. The frame must already hold z1233,
        /// which MatchVariablePair binds before this step runs.
        /// </summary>
        public Flowable MatchSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) == false)
                && object.ReferenceEquals(exp.cdr, Compound.nil)
                && cframe.getBinding(RuleSymbols.z1233).firstValue().equalp(exp.car))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a SegmentAtom can hold the entries; its elements are searched from the first one.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchSegmentFromStart(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts with the current position at the start of the segment, so the first candidate has
        /// no items before it.
        /// </summary>
        public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Searches the segment for the first position whose item is a matching entry. The segment
        /// bound to z1251 starts empty, and its end is moved forward as exp advances, so it covers
        /// exactly the items before the one being tried.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable next = null;
            // iseg stays at the start of the list while exp marks the current position.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.z1251, ((Flowable)(segment))));
            // Example: for items (e1 e2 e3), positions e1, e2 and e3 are tried in turn, with z1251
            // covering (), (e1) and (e1 e2).
            for (; (object.ReferenceEquals(exp, Compound.nil) == false); exp = exp.cdr, segment.setEnd(exp))
            {
                next = this.MatchRemainingItems(exp, cframe, env, globals);
                if ((object.ReferenceEquals(next, KStream.theEmptyStream) == false))
                {
                    // On the first hit, the solutions found there are returned interleaved with a
                    // promise. That promise, label 5 of call, resumes the search one item later
                    // from initialFrame, so further matching positions are produced lazily.
                    return next.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, initialFrame, env, globals }));
                }
            }
            // The loop ends only when exp reaches nil, so this call sees an empty list and returns
            // the empty stream.
            return this.MatchRemainingItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The item at exp must be a z1239 entry. Each frame from it is passed, through label 4 of
        /// call, to MatchTailSegment with the items after it.
        /// </summary>
        public Flowable MatchRemainingItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) == false))
            {
                Flowable next = this.MatchVariableHead(exp.car, cframe, env, globals);
                return next.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds z1241 to every item after the entry; this step always succeeds, even when no items
        /// remain.
        /// </summary>
        public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindEmptySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The SegmentAtom runs from exp to the end of the list, so it holds all remaining items.
        /// </summary>
        public Flowable BindEmptySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(RuleSymbols.z1241, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Accepts only an expression headed by z1239 and matches its arguments with
        /// MatchVariablePair.
        /// </summary>
        public Flowable MatchVariableHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(RuleSymbols.z1239)));
            if (exp != null)
            {
                return this.MatchVariablePair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments. The first is bound to z1233 as the key, and the second
        /// must be a SegmentAtom of exactly five elements. Any other shape fails with the empty
        /// stream.
        /// </summary>
        public Flowable MatchVariablePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1233, ((Flowable)(exp.car))));
                exp = exp.cdr;
                if (exp.car is SegmentAtom)
                {
                    // The frame holding z1233 is extended with the five field bindings, or else
                    // the whole entry fails.
                    Flowable bound = this.BindFiveElements(((SegmentAtom)(exp.car)).segmentValue(), cframe, env, globals);
                    if (object.ReferenceEquals(bound, KStream.theEmptyStream))
                    {
                        return KStream.theEmptyStream;
                    }
                    cframe = ((Frame)(bound));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the five elements in order to m234, z1201, m198, z1195 and m192; a list of any
        /// other length returns the empty stream.
        /// </summary>
        public Flowable BindFiveElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m234, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1201, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.m198, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1195, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.m192, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds exactly two arguments to z1217 and m218 for closure 2.
        /// </summary>
        public Flowable BindHeadTail(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(RuleSymbols.z1217, ((Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.m218, ((Flowable)(exp.car))));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 2. Applies m210 to three values: a new closure 3 that keeps this
        /// environment, the z1217 argument, and m164 applied to the m218 argument.
        /// </summary>
        public Flowable BuildHeadRule(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.m210).apply(
                ((Sexp)(new RuleClosure(3, env, globals))).cross(Compound.consFunc,
                    env.lookupVariable(RuleSymbols.z1217).cross(Compound.consFunc,
                        env.lookupVariable(RuleSymbols.m164).apply(
                            env.lookupVariable(RuleSymbols.m218).cross(Compound.consFunc, Compound.nil),
                            null, globals)
                        .cross(Compound.consFunc, Compound.nil))),
                null, globals);
        }
        
        /// <summary>
        /// Binds exactly two arguments to z1213 and m214 for closure 3.
        /// </summary>
        public Flowable BindLeftRight(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(RuleSymbols.z1213, ((Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.m214, ((Flowable)(exp.car))));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 3: applies m212 to its two arguments, in the order they were given.
        /// </summary>
        public Flowable BuildLeftRightRule(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.m212).apply(
                env.lookupVariable(RuleSymbols.z1213).cross(Compound.consFunc,
                    env.lookupVariable(RuleSymbols.m214).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }
        
        /// <summary>
        /// Binds a single argument to m168. An empty list, or a list of two or more elements,
        /// fails.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object.ReferenceEquals(exp, Compound.nil) == false) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                frame = frame.addBinding(new Binding(RuleSymbols.m168, ((Flowable)(exp.car))));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 1; it only delegates to ApplyListRuleBody.
        /// </summary>
        public Flowable ApplyListRule(Environment env, Globals globals)
        {
            return this.ApplyListRuleBody(env, globals);
        }
        
        /// <summary>
        /// Splits the string held in m168 into four fields on the separator constant m172. On
        /// success it returns m140 applied to the constant m142 and a transform of each field. A
        /// value that is not a string, or that does not split into exactly four fields, gives
        /// FALSE.
        /// </summary>
        public Flowable ApplyListRuleBody(Environment env, Globals globals)
        {
            // Only the first solution of the m168 binding is matched.
            Sexp subject = env.lookupVariable(RuleSymbols.m168).getHead();
            Flowable match = this.MatchStringAtom(subject, PairFrame.nil, env, globals);
            if ((object.ReferenceEquals(match, KStream.theEmptyStream) == false))
            {
                env = env.adjoin(((Frame)(match.getHead())));
                // Each field's characters are spliced as arguments to z1205, and that result is
                // passed to m204. The first field's value is then passed with the constant z1141
                // to m160. The four values follow m142 in field order.
                return env.lookupVariable(RuleSymbols.m140).apply(
                    ((Sexp)(TranslationConstants.m142)).cross(Compound.consFunc,
                        env.lookupVariable(RuleSymbols.m160).apply(
                            env.lookupVariable(RuleSymbols.m204).apply(
                                env.lookupVariable(RuleSymbols.z1205).apply(
                                    env.lookupVariable(RuleSymbols.z1201).cross(Compound.appendFunc, Compound.nil),
                                    null, globals)
                                .cross(Compound.consFunc, Compound.nil),
                                null, globals)
                            .cross(Compound.consFunc,
                                ((Sexp)(TranslationConstants.z1141)).cross(Compound.consFunc, Compound.nil)),
                            null, globals)
                        .cross(Compound.consFunc,
                            env.lookupVariable(RuleSymbols.m204).apply(
                                env.lookupVariable(RuleSymbols.z1205).apply(
                                    env.lookupVariable(RuleSymbols.m198).cross(Compound.appendFunc, Compound.nil),
                                    null, globals)
                                .cross(Compound.consFunc, Compound.nil),
                                null, globals)
                            .cross(Compound.consFunc,
                                env.lookupVariable(RuleSymbols.m204).apply(
                                    env.lookupVariable(RuleSymbols.z1205).apply(
                                        env.lookupVariable(RuleSymbols.z1195).cross(Compound.appendFunc, Compound.nil),
                                        null, globals)
                                    .cross(Compound.consFunc, Compound.nil),
                                    null, globals)
                                .cross(Compound.consFunc,
                                    env.lookupVariable(RuleSymbols.m204).apply(
                                        env.lookupVariable(RuleSymbols.z1205).apply(
                                            env.lookupVariable(RuleSymbols.m192).cross(Compound.appendFunc, Compound.nil),
                                            null, globals)
                                        .cross(Compound.consFunc, Compound.nil),
                                        null, globals)
                                    .cross(Compound.consFunc, Compound.nil))))),
                    null, globals);
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// A StringAtom is turned into a list of characters before matching; any other value fails.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                // The character list serves both as the start of the first field and as the
                // current position.
                return this.MatchStringChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchCharSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds z1201 to the characters before the first separator. The segment starts empty and
        /// its end follows exp as characters are accepted. It therefore covers exactly the consumed
        /// run, which is empty when the string starts with the separator.
        /// </summary>
        public Flowable MatchCharSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable next = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.z1201, ((Flowable)(segment))));
            // exp advances inside the body, so the loop increment only moves the segment end to
            // the new position.
            for (; (object.ReferenceEquals(exp, Compound.nil) == false); segment.setEnd(exp))
            {
                next = this.TryMatchCharacter(exp.car, cframe, env, globals);
                if ((object.ReferenceEquals(next, KStream.theEmptyStream) == false))
                {
                    exp = exp.cdr;
                    // A single frame lets the loop continue in place. Several frames would each
                    // resume this same method through label 3 of call.
                    if (next.isSingletonStream())
                    {
                        cframe = ((Frame)(next.getHead()));
                    }
                    else
                    {
                        return next.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // At the first separator the first field ends, and matching moves on to
                    // consume that separator.
                    return this.SkipSeparatorPrefix(exp, cframe, env, globals);
                }
            }
            // Running out of characters here means no separator followed the field, and
            // SkipSeparatorPrefix then fails on the empty list.
            return this.SkipSeparatorPrefix(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverts MatchSeparatorItem: it succeeds with the unchanged frame for any character other
        /// than m172 and fails on m172.
        /// </summary>
        public Flowable TryMatchCharacter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(this.MatchSeparatorItem(exp, cframe, env, globals), KStream.theEmptyStream) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Consumes exactly one separator and starts the second field just after it; anything else,
        /// including end of input, fails.
        /// </summary>
        public Flowable SkipSeparatorPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) == false) && exp.car.equalp(((Sexp)(TranslationConstants.m172))))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchWordSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Second field: same scheme as MatchCharSequence, binding m198 and resuming through label
        /// 2 of call.
        /// </summary>
        public Flowable MatchWordSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable next = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.m198, ((Flowable)(segment))));
            for (; (object.ReferenceEquals(exp, Compound.nil) == false); segment.setEnd(exp))
            {
                next = this.TryMatchWord(exp.car, cframe, env, globals);
                if ((object.ReferenceEquals(next, KStream.theEmptyStream) == false))
                {
                    exp = exp.cdr;
                    if (next.isSingletonStream())
                    {
                        cframe = ((Frame)(next.getHead()));
                    }
                    else
                    {
                        return next.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return this.SkipSeparatorForWords(exp, cframe, env, globals);
                }
            }
            return this.SkipSeparatorForWords(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts any element except m172, which ends the second field.
        /// </summary>
        public Flowable TryMatchWord(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(this.MatchSeparatorToken(exp, cframe, env, globals), KStream.theEmptyStream) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Consumes the second separator before the third field.
        /// </summary>
        public Flowable SkipSeparatorForWords(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) == false) && exp.car.equalp(((Sexp)(TranslationConstants.m172))))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchTokenSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Third field: same scheme, bound to z1195 and resuming through label 1 of call.
        /// </summary>
        public Flowable MatchTokenSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable next = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.z1195, ((Flowable)(segment))));
            for (; (object.ReferenceEquals(exp, Compound.nil) == false); segment.setEnd(exp))
            {
                next = this.TryMatchToken(exp.car, cframe, env, globals);
                if ((object.ReferenceEquals(next, KStream.theEmptyStream) == false))
                {
                    exp = exp.cdr;
                    if (next.isSingletonStream())
                    {
                        cframe = ((Frame)(next.getHead()));
                    }
                    else
                    {
                        return next.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return this.SkipSeparatorForTokens(exp, cframe, env, globals);
                }
            }
            return this.SkipSeparatorForTokens(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts any element except m172, which ends the third field.
        /// </summary>
        public Flowable TryMatchToken(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(this.MatchSeparatorSymbol(exp, cframe, env, globals), KStream.theEmptyStream) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Consumes the third separator before the last field.
        /// </summary>
        public Flowable SkipSeparatorForTokens(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) == false) && exp.car.equalp(((Sexp)(TranslationConstants.m172))))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchLastSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Last field, bound to m192 and resuming through label 0; it must run to the end of input.
        /// Example with separator S and characters a S b c S S d: z1201 is (a), m198 is (b c),
        /// z1195 is empty and m192 is (d). A fourth S would end this field early, and
        /// MatchEndOfInput would then fail.
        /// </summary>
        public Flowable MatchLastSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable next = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.m192, ((Flowable)(segment))));
            for (; (object.ReferenceEquals(exp, Compound.nil) == false); segment.setEnd(exp))
            {
                next = this.TryMatchLast(exp.car, cframe, env, globals);
                if ((object.ReferenceEquals(next, KStream.theEmptyStream) == false))
                {
                    exp = exp.cdr;
                    if (next.isSingletonStream())
                    {
                        cframe = ((Frame)(next.getHead()));
                    }
                    else
                    {
                        return next.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // A separator inside the last field leaves input behind, so the end-of-input
                    // check below fails.
                    return this.MatchEndOfInput(exp, cframe, env, globals);
                }
            }
            return this.MatchEndOfInput(exp, cframe, env, globals);
        }
        
        public Flowable TryMatchLast(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(this.MatchSeparatorAtom(exp, cframe, env, globals), KStream.theEmptyStream) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only when no input remains.
        /// </summary>
        public Flowable MatchEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// This test and the three after it are identical: each returns the frame when exp is
        /// equalp to m172 and the empty stream otherwise.
        /// </summary>
        public Flowable MatchSeparatorAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(((Sexp)(TranslationConstants.m172))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchSeparatorSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(((Sexp)(TranslationConstants.m172))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchSeparatorToken(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(((Sexp)(TranslationConstants.m172))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchSeparatorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(((Sexp)(TranslationConstants.m172))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Body of closure 0. Defines z1155 as m156 applied to three values: the constant z1157, a
        /// value built by m158, and the constant m162. The m158 value comes from z1159 applied to
        /// m160(a fresh m150() result, the current z1151) and the constant z1161. The definition is
        /// forced before z1151 is reset, so it reads the earlier z1151.
        /// </summary>
        public Flowable DefineRuleSet(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(RuleSymbols.z1155, env.lookupVariable(RuleSymbols.m156).apply(
                ((Sexp)(TranslationConstants.z1157)).cross(Compound.consFunc,
                    env.lookupVariable(RuleSymbols.m158).apply(
                        env.lookupVariable(RuleSymbols.z1159).apply(
                            env.lookupVariable(RuleSymbols.m160).apply(
                                env.lookupVariable(RuleSymbols.m150).apply(((Compound)(Compound.nil)), null, globals)
                                .cross(Compound.consFunc,
                                    env.lookupVariable(RuleSymbols.z1151).cross(Compound.consFunc, Compound.nil)),
                                null, globals)
                            .cross(Compound.consFunc,
                                ((Sexp)(TranslationConstants.z1161)).cross(Compound.consFunc, Compound.nil)),
                            null, globals)
                        .cross(Compound.consFunc, Compound.nil),
                        null, globals)
                    .cross(Compound.consFunc,
                        ((Sexp)(TranslationConstants.m162)).cross(Compound.consFunc, Compound.nil))),
                null, globals)))).forceAllSolutions();
            // Resets z1151 to a fresh m150() result only after z1155 has been built from its
            // earlier value.
            env.setVariable(RuleSymbols.z1151, env.lookupVariable(RuleSymbols.m150).apply(((Compound)(Compound.nil)), null, globals)).forceAllSolutions();
            // Returns the newly defined value.
            return env.lookupVariable(RuleSymbols.z1155);
        }
        
        /// <summary>
        /// Resumes a suspended matching step. The label chooses the method, and state holds the
        /// arguments saved when the step was suspended. arg is the frame produced by the step
        /// before; label 5 is the only label that does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                {
                    result = this.MatchLastSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
                case 1:
                {
                    result = this.MatchTokenSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
                case 2:
                {
                    result = this.MatchWordSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
                case 3:
                {
                    result = this.MatchCharSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
                case 4:
                {
                    result = this.MatchTailSegment(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
                case 5:
                {
                    // Restarts the segment search one item past the position saved in state[0]. It
                    // uses the frame saved before z1251 was bound, so the loop can bind z1251
                    // afresh.
                    result = this.MatchSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
                case 6:
                {
                    // Checks the arguments after the segment against the key bound in the frame
                    // passed as arg.
                    result = this.MatchSingleValue(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Binds args with the pattern of the chosen body and, when that succeeds, runs the body in
        /// env extended with the new frame. exp is used only when the arguments do not fit.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch (closureid)
            {
                case 3:
                {
                    frame = BindLeftRight(args, env, globals);
                    if ((object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false))
                    {
                        result = BuildLeftRightRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))), globals);
                    }
                    break;
                }
                case 4:
                {
                    frame = BindOperandPair(args, env, globals);
                    if ((object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false))
                    {
                        result = ExecuteRuleBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))), globals);
                    }
                    break;
                }
                case 2:
                {
                    frame = BindHeadTail(args, env, globals);
                    if ((object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false))
                    {
                        result = BuildHeadRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))), globals);
                    }
                    break;
                }
                case 1:
                {
                    frame = BindSingleArgument(args, env, globals);
                    if ((object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false))
                    {
                        result = ApplyListRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))), globals);
                    }
                    break;
                }
                // Closure 0 takes no arguments; any argument makes the call fail.
                case 0:
                {
                    if (object.ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = DefineRuleSet(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))), globals);
                    }
                    else
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
                
                default:
                break;
            }
            // A failed argument match returns the empty stream when exp is the m326 symbol, or exp
            // itself when it is any other symbol. Otherwise it throws, reporting exp, or the fixed
            // message when exp is null. A closureid outside 0 to 4 leaves frame null, so this
            // block is skipped and null is returned.
            if ((object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == true))
            {
                if ((object.ReferenceEquals(exp, RuleSymbols.m326) == true))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((((exp == null)) ? "Out of the language" : exp.ToString()));
                }
            }
            return result;
        }
    }
}
