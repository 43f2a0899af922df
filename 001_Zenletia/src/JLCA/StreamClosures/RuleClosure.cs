/*
 * Matches and builds four-argument rule forms as lazy streams of binding frames, and matches
 * strings character by character against a fixed layout. Each matcher takes a frame and returns
 * either the empty stream on failure or a stream of frames. A Frame is returned directly as a
 * non-empty stream whose head is that frame. Steps are chained with flatmap, which runs the next
 * step once per frame, and with interleave against GenericPromise or GenericInternalFunction
 * objects that carry the remaining input, the environment and globals. EvaluateQuery2 reads a
 * quoted pair of rule forms, tries the string matcher on the result, and otherwise falls back to
 * binding the whole expression.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.StreamClosures
{
    public partial class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Starts from the empty frame. The head of the list must be a rule form that
        /// BindIfSpecialForm accepts. Each frame that step produces is handed, together with the
        /// remaining forms, the environment and globals, to the internal function object built
        /// here. For example, ((rule a b false true) ...) binds FirstArgument to a and
        /// SecondArgument to b before the rest is handled.
        /// </summary>
        public Flowable EvaluateSequence2(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // An empty sequence yields no solutions, not the empty frame.
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return BindIfSpecialForm(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 32, new object[] {exp.cdr, env, globals}));
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element, so an empty or longer remainder
        /// produces no solutions. The single element is checked against the frame's existing
        /// bindings.
        /// </summary>
        public Flowable EvaluateSingleForm(Compound exp, Frame cframe, Environment env,
                                           Globals globals)
        {
            return exp != Compound.nil && exp.cdr == Compound.nil
                       ? MatchIfSpecialForm(exp.car, cframe, env, globals)
                       : KStream.theEmptyStream;
        }

        public Flowable MatchIfSpecialForm(Sexp exp, Frame cframe, Environment env,
                                           Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp lacks RuleFunctor as its functor.
            // Otherwise the result is cast to Compound, and its cdr (the argument list without the
            // functor) is matched.
            Sexp exp2 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RuleFunctor);
            return exp2 != null
                       ? MatchIfPattern(((Compound) exp2).cdr, cframe,
                                        env, globals)
                       : KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks a rule argument list against a frame that already binds FirstArgument and
        /// SecondArgument, and adds no bindings. In order, the arguments must equal the first value
        /// bound to FirstArgument, equal the first value bound to SecondArgument, be TRUE, and be
        /// FALSE. For example, after (rule a b false true) was bound, (a b true false) passes and
        /// (a c true false) fails at the second check.
        /// </summary>
        public Flowable MatchIfPattern(Compound exp, Frame cframe, Environment env,
                                       Globals globals)
        {
            // Any other arity fails at once, which also keeps the cdr walk below from running past
            // the end of the list.
            if (exp.Length() == 4)
            {
                if (!cframe.getBinding(SymbolCatalog.FirstArgument).firstValue().equalp(exp.car))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!cframe.getBinding(SymbolCatalog.SecondArgument).firstValue().equalp(exp.car))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp((Sexp) Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp((Sexp) Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                // On success the frame comes back unchanged as the only solution.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses the same functor test as MatchIfSpecialForm, but the argument list is bound rather
        /// than checked.
        /// </summary>
        public Flowable BindIfSpecialForm(Sexp exp, Frame cframe, Environment env,
                                          Globals globals)
        {
            Sexp exp2 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RuleFunctor);
            return exp2 != null
                       ? BindIfPattern(((Compound) exp2).cdr, cframe,
                                       env, globals)
                       : KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first two of exactly four rule arguments to FirstArgument and SecondArgument.
        /// It then requires the last two to be FALSE then TRUE, the reverse of the order
        /// MatchIfPattern demands.
        /// </summary>
        public Flowable BindIfPattern(Compound exp, Frame cframe, Environment env,
                                      Globals globals)
        {
            if (exp.Length() == 4)
            {
                // The bindings are added before the flag checks. On a flag mismatch only the empty
                // stream is returned, so the extended frame is dropped.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstArgument, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SecondArgument, exp.car));
                exp = exp.cdr;
                if (!exp.car.equalp((Sexp) Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp((Sexp) Globals.TRUE))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The steps run in a fixed order. Condition streams are forced before and after
        /// ResultVariable is defined, and forceAllSolutions drives each chain to completion so its
        /// effects happen at that point rather than lazily. The rule built in this method carries
        /// TRUE, TRUE as its flags, which neither pattern method accepts. The condition is the
        /// profiling flag of every clause's profiling steps (m52520); ConditionVariable is the
        /// local is-property's guards test.
        /// </summary>
        public Flowable ExecuteRuleQuery(Environment env, Globals globals)
        {
            // The value of m52520 feeds both conditional steps, and forceAllSolutions makes their
            // effects take place before ResultVariable is defined below.
            env.lookupVariable(SymbolCatalog.m52520)
               .flatmap(new ifinternalfunction(4186, 4185, this, env, globals))
               .flatmap(new ifinternalfunction(4188, 4187, this, env, globals))
               .forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolCatalog.ResultVariable,
                                       env.lookupVariable(SymbolCatalog.CombineFunction).apply(
                                           env.lookupVariable(SymbolCatalog.ConcatFunction).apply(
                                               env.lookupVariable(SymbolCatalog.PrefixVariable).cross(
                                                   Compound.consFunc,
                                                   RuntimeConstants.DotText.cross(
                                                       Compound.consFunc,
                                                       MUtils.theexecuting(
                                                           new Compound(SymbolCatalog.ExecutingSymbol, Compound.nil),
                                                           env.lookupVariable(SymbolCatalog.ExecutingContext)).cross(
                                                               Compound.consFunc, Compound.nil))),
                                               null, globals).cross(
                                                   Compound.consFunc,
                                                   env.lookupVariable(SymbolCatalog.ListFunction).cross(
                                                       Compound.consFunc,
                                                       env.lookupVariable(SymbolCatalog.RuleFunctor).apply(
                                                           env.lookupVariable(SymbolCatalog.FirstArgument).cross(
                                                               Compound.consFunc,
                                                               env.lookupVariable(SymbolCatalog.SecondArgument).cross(
                                                                   Compound.consFunc,
                                                                   ((Sexp) Globals.TRUE).cross(
                                                                       Compound.consFunc,
                                                                       ((Sexp) Globals.TRUE).cross(
                                                                           Compound.consFunc, Compound.nil)))),
                                                           null, globals).cross(Compound.consFunc, Compound.nil))),
                                           null, globals))).forceAllSolutions();
            // The same variable drives a second pair of conditional steps, which now run after
            // ResultVariable exists.
            env.lookupVariable(SymbolCatalog.m52520)
               .flatmap(new ifinternalfunction(4190, 4189, this, env, globals))
               .flatmap(new ifinternalfunction(4192, 4191, this, env, globals))
               .forceAllSolutions();
            // ResultVariable is looked up again instead of reusing the defineVariable result, so
            // the caller gets whatever the binding holds after the second chain. Its value was
            // built by applying CombineFunction to two arguments. The first is ConcatFunction
            // applied to PrefixVariable, DotText and the executing value for ExecutingContext. The
            // second is a list of ListFunction and the result of applying RuleFunctor to
            // FirstArgument, SecondArgument, TRUE and TRUE.
            return env.lookupVariable(SymbolCatalog.ResultVariable);
        }

        /// <summary>
        /// Applies ReadFunction to nil, TildeA and a quoted alternative of two rule forms, and
        /// keeps the head of the resulting stream. The first form has BindIfPattern's flag order
        /// (false, true) and the second has MatchIfPattern's (true, false). A string result is
        /// tried against the character matcher; if that fails, the expression is bound to
        /// ExpressionVariable and returned as it is.
        /// </summary>
        public Flowable EvaluateQuery2(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.ReadFunction).apply(
                Compound.nil.cross(
                    Compound.consFunc,
                    RuntimeConstants.TildeA.cross(
                        Compound.consFunc,
                        new QuotedAtom(
                            new Compound(SymbolCatalog.AlternativeSymbol,
                                         new Compound(
                                             new Compound(SymbolCatalog.RuleFunctor,
                                                          new Compound(SymbolCatalog.FirstArgument,
                                                                       new Compound(SymbolCatalog.SecondArgument,
                                                                                    new Compound((Sexp) Globals.FALSE,
                                                                                                 new Compound((Sexp) Globals.TRUE,
                                                                                                              Compound.nil))))),
                                             new Compound(
                                                 new Compound(SymbolCatalog.RuleFunctor,
                                                              new Compound(SymbolCatalog.FirstArgument,
                                                                           new Compound(SymbolCatalog.SecondArgument,
                                                                                        new Compound((Sexp) Globals.TRUE,
                                                                                                     new Compound((Sexp) Globals.FALSE,
                                                                                                                  Compound.nil))))),
                                                 Compound.nil)))).cross(Compound.consFunc, Compound.nil))),
                null, globals).getHead();
            // solution is assigned inside each condition so the matched stream is kept for its
            // head frame.
            Flowable solution = null;
            Frame cframe = PairFrame.nil;
            if ((solution = MatchStringForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first solution frame is adjoined to the environment, so SegmentVariable
                // is read from that frame alone.
                env = env.adjoin(((Frame) solution.getHead()));
                return env.lookupVariable(SymbolCatalog.ListToStringFunction).apply(
                    env.lookupVariable(SymbolCatalog.SegmentVariable).cross(Compound.appendFunc, Compound.nil),
                    null, globals);
            }
            else if ((solution = AddExpressionBinding(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // AddExpressionBinding binds the expression without checking its shape, so this
                // branch takes over whenever the string match fails. The lookup then returns exp
                // itself.
                env = env.adjoin(((Frame) solution.getHead()));
                return env.lookupVariable(SymbolCatalog.ExpressionVariable);
            }
            else
            {
                // Reached only if AddExpressionBinding yields the empty stream.
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Succeeds for every expression: it extends the frame with ExpressionVariable bound to
        /// expr and returns that frame as the solution.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env,
                                             Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionVariable, expr));
            return cframe;
        }

        public Flowable MatchStringForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only StringAtom values are matched, after conversion to a character list. Any other
            // expression fails with the empty stream.
            return exp is StringAtom
                       ? EvaluateCharList(((StringAtom) exp).toCharList(), cframe, env, globals)
                       : KStream.theEmptyStream;
        }

        /// <summary>
        /// The character list must start with the Quote character and have at least one more
        /// element. That element goes through EvaluateOptionalBranch, and each resulting frame is
        /// passed, with the characters after it, to the internal function object built here. A list
        /// holding Quote alone fails at the second nil check.
        /// </summary>
        public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || !exp.car.equalp(RuntimeConstants.Quote))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateOptionalBranch(exp.car, cframe, env, globals).flatmap(
                new GenericInternalFunction(this, 31, new object[] {exp.cdr, env, globals}));
        }

        /// <summary>
        /// Begins a segment split with the segment start and the current position both at the head
        /// of the list.
        /// </summary>
        public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegments2(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SegmentVariable to a SegmentAtom whose start is iseg and whose end follows exp,
        /// then tries EvaluateAfterHead at each position. The bucket is created and bound once, and
        /// setEnd moves its end on every step instead of adding a fresh binding.
        /// </summary>
        public Flowable InterleaveSegments2(Compound exp, Compound iseg, Frame cframe, Environment env,
                                            Globals globals)
        {
            // frame keeps the caller's frame, without the SegmentVariable binding, for the promise
            // built below.
            Frame frame = cframe;
            Flowable result = null;
            SegmentAtom bucket = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, bucket));
            for (; exp != Compound.nil; exp = exp.cdr, bucket.setEnd(exp))
            {
                if ((result = EvaluateAfterHead(exp, cframe, env, globals)) !=
                    KStream.theEmptyStream)
                {
                    // At the first position where the rest starts with Space, its solutions are
                    // returned interleaved with a promise. The promise holds that position, the
                    // segment start and the frame from before the binding, so its matches
                    // alternate with these.
                    return result.interleave(new GenericPromise(this, 30,
                                                                new object[]
                                                                    {
                                                                        exp
                                                                        , iseg
                                                                        , frame
                                                                        ,
                                                                        env, globals
                                                                    }));
                }
            }
            // Here exp is nil, so EvaluateAfterHead returns the empty stream. A list with no Space
            // position that leads to a solution therefore produces no solutions.
            return EvaluateAfterHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the current element to be Space. The characters after it are split again, this
        /// time into TailVariable.
        /// </summary>
        public Flowable EvaluateAfterHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || !exp.car.equalp(RuntimeConstants.Space))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return InterleaveTail2(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Mirrors InterleaveSegments2, using TailVariable and EvaluateLastElement. A position can
        /// only succeed when exactly one element remains. For the remainder x y ), the checks at x
        /// and y fail because more than one element is left, and ) is tried with the tail spanning
        /// from x up to it.
        /// </summary>
        public Flowable InterleaveTail2(Compound exp, Compound iseg,
                                        Frame cframe, Environment env,
                                        Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            SegmentAtom bucket = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TailVariable, bucket));
            for (; exp != Compound.nil; exp = exp.cdr, bucket.setEnd(exp))
            {
                if ((result = EvaluateLastElement(exp, cframe, env, globals)) !=
                    KStream.theEmptyStream)
                {
                    // Same interleave as in InterleaveSegments2: the promise carries the current
                    // position, the tail start and the frame without TailVariable.
                    return result.interleave(new GenericPromise(this, 29,
                                                                new object[]
                                                                    {
                                                                        exp
                                                                        , iseg
                                                                        , frame
                                                                        ,
                                                                        env, globals
                                                                    }));
                }
            }
            // Reached with exp nil, where EvaluateLastElement fails, so no solution results.
            return EvaluateLastElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a one-element list and matches that element.
        /// </summary>
        public Flowable EvaluateLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp != Compound.nil && exp.cdr == Compound.nil
                       ? EvaluateSingleSegment(exp.car, cframe, env, globals)
                       : KStream.theEmptyStream;
        }

        public Flowable EvaluateSingleSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            result = MatchSecondKeyword(exp, cframe, env, globals);
            // The CloseParen result is interleaved with a promise holding the same element and the
            // original frame. The promise's solutions are still merged in when CloseParen fails,
            // because interleaving an empty stream yields the other stream.
            return result.interleave(new GenericPromise(this, 28, new object[] {exp, frame, env, globals}));
        }

        /// <summary>
        /// Succeeds with the frame unchanged when exp equals CloseBracket. The keyword matchers
        /// that follow work the same way for CloseParen and OpenBracket.
        /// </summary>
        public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return exp.equalp(RuntimeConstants.CloseBracket) ? cframe : KStream.theEmptyStream;
        }

        public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return exp.equalp(RuntimeConstants.CloseParen) ? cframe : KStream.theEmptyStream;
        }

        public Flowable EvaluateOptionalBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable result = null;
            result = MatchSymbol(exp, cframe, env, globals);
            // Same shape as EvaluateSingleSegment: MatchSymbol's result comes first, and the
            // promise, built from the same element and the original frame, supplies further
            // alternatives.
            return
                result.interleave(
                    new GenericPromise(this, 27, new object[] {exp, frame, env, globals}));
        }

        public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return exp.equalp(RuntimeConstants.OpenBracket) ? cframe : KStream.theEmptyStream;
        }
    }
}
