/*
 * Binds naming variables for a member, then picks a handling rule by pattern-matching an Epair
 * expression built from the method name and parameters. Run adds MethodName, NameRef and Modif to
 * the closure's environment and then hands off to SelectRule. SelectRule tries its matchers in a
 * fixed order and continues with the first one that yields a non-empty stream of frames. Matchers
 * report failure with KStream.theEmptyStream and success with a frame or a stream of frames.
 * Multi-step matches are chained through flatmap continuations, each picked by a small integer
 * index.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.ExpressionRules
{
    public partial class CompiledClosureBody : ClosureAtom
    {
        /// <summary>
        /// Each step ends in forceAllSolutions, so the lazy stream is evaluated before the next
        /// statement runs. Later steps read variables that earlier ones define, so the order of
        /// these statements must be kept.
        /// </summary>
        public Flowable Run(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.MethodName, env.lookupVariable(SymbolAtoms.StGetCompleteName).apply(MUtils.theexecuting(new Compound((Sexp)SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.MethodRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.NameRef, env.lookupVariable(SymbolAtoms.RenameIfNeeded).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ExpressionName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.CurrentClassName).cross(Compound.consFunc, ((Sexp)LiteralAtoms.Dot).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)LiteralAtoms.Zero).cross(Compound.consFunc, Compound.nil)))), null, globals))).forceAllSolutions();
            // The InsideFunction value is flatmapped through ifinternalfunction 558/557 and
            // forced, purely for its effects; the result is discarded.
            env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new ifinternalfunction(558, 557, this, env, globals)).forceAllSolutions();
            env.setVariable(SymbolAtoms.OuterLocalVars, Globals.FALSE).forceAllSolutions();
            // NameRef is replaced by Arrow applied to its current value, so this must run after
            // the defineVariable of NameRef above.
            env.setVariable(SymbolAtoms.NameRef, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.Modif, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.Modifiers).cross(Compound.consFunc, ((Sexp)SymbolAtoms.Field).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
            return SelectRule(env, globals);
        }

        /// <summary>
        /// The order of the branches sets their priority: the first matcher with a non-empty stream
        /// wins, and the later ones are not tried. Only the head frame of the winning stream is
        /// adjoined, so any alternative matches it holds are dropped.
        /// </summary>
        public Flowable SelectRule(Environment env, Globals globals)
        {
            // The subject is Epair applied to the list (MethodName Params). getHead keeps only the
            // first value of the resulting stream.
            Sexp a = env.lookupVariable(SymbolAtoms.Epair).apply(env.lookupVariable(SymbolAtoms.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.Params).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable b = null;
            Frame c = PairFrame.nil;
            // Each matched branch continues by flatmapping InsideFunction through two
            // ifinternalfunction steps. Every branch uses its own pair of indices.
            if ((b = MatchBoundFunctor(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new ifinternalfunction(560, 559, this, env, globals)).flatmap(new ifinternalfunction(562, 561, this, env, globals));
            }
            else if ((b = MatchAssertCall(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new ifinternalfunction(564, 563, this, env, globals)).flatmap(new ifinternalfunction(566, 565, this, env, globals));
            }
            else if ((b = EvaluateFunctorCheck(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new ifinternalfunction(568, 567, this, env, globals)).flatmap(new ifinternalfunction(570, 569, this, env, globals));
            }
            else if ((b = EvaluateFunctor(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new ifinternalfunction(572, 571, this, env, globals)).flatmap(new ifinternalfunction(574, 573, this, env, globals));
            }
            else if ((b = MatchEpairScrollbar(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new ifinternalfunction(576, 575, this, env, globals)).flatmap(new ifinternalfunction(578, 577, this, env, globals));
            }
            else if ((b = MatchAny(a, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny returns the PairFrame.nil it was given, so this branch adds no bindings
                // and yields Compound.nil.
                env = env.adjoin((Frame)b.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all pattern: it accepts any expression by returning the incoming frame unchanged.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchEpairScrollbar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp has Epair as its functor.
            // Otherwise the cdr of the compound holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.Epair)) != null)
                return MatchScrollbarArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchScrollbarArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument must be equalp to LiteralAtoms.ScrollbarClassName, so the
            // comparison is by value.
            if (exp != Compound.nil && exp.car.equalp((Sexp)LiteralAtoms.ScrollbarClassName))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            // Exactly one more argument is required. For example, (ScrollbarClassName x) passes x
            // on, while zero or two remaining arguments fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSegmentAlternatives(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame a = cframe;
            Flowable b = null;
            b = MatchEvaluatedSegment(exp, cframe, env, globals);
            // Results of the evaluated-segment match are interleaved with a deferred alternative
            // held in GenericPromise 17. That alternative receives the original frame a, so both
            // alternatives start from the same bindings.
            return b.interleave(new GenericPromise(this, 17, new object[] {
                    exp,
                    a,
                    env,
                    globals
                }));
        }

        public Flowable MatchSegmentFallback(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Fallback alternative: it delegates straight to the dot-segment matcher.
            return MatchDotSegment(exp, cframe, env, globals);
        }

        public Flowable MatchDotSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a SegmentAtom can match. Its segmentValue list is then matched item by item.
            if ((exp) is SegmentAtom)
                return MatchDotSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty segment fails. Otherwise the first item must be a DotSymbol call, and each
            // resulting frame is passed with the remaining items to continuation 16.
            if (exp != Compound.nil)
            {
                Flowable b = MatchDotCall(exp.car, cframe, env, globals);
                return b.flatmap(new GenericInternalFunction(this, 16, new object[] {
                        exp.cdr,
                        env,
                        globals
                    }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only on exactly four elements, binding them in order to P2, P3, P4 and P5.
            // For example, (a b c d) gives P2=a, P3=b, P4=c and P5=d. Any other length yields the
            // empty stream.
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P4, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P5, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only expressions whose functor is DotSymbol; the argument list is the cdr of
            // the compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.DotSymbol)) != null)
                return MatchDotArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is bound to IdSymbol and kept only if it passes the Scrollbar
            // inheritance filter. Surviving frames go, with the remaining arguments, to
            // continuation 15. An empty argument list fails.
            if (exp != Compound.nil)
            {
                Flowable b = FilterInheritsScrollbar(BindId(exp.car, cframe, env, globals), env, globals);
                return b.flatmap(new GenericInternalFunction(this, 15, new object[] {
                        exp.cdr,
                        env,
                        globals
                    }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchVerticalText(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches a list of exactly one element that is equalp to LiteralAtoms.VerticalText,
            // and adds no bindings.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)LiteralAtoms.VerticalText))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guards a match with a test that runs in env extended by the match's frame, so the
        /// IdSymbol binding is visible to the test.
        /// </summary>
        public Flowable FilterInheritsScrollbar(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable a = null;
                a = IdInheritsScrollbar(env.adjoin((Frame)matchresult), globals);
                // An empty test result rejects the match. A single value keeps the original match
                // unless it is the Globals.FALSE object (compared by reference), which rejects it.
                // A multi-valued result is flatmapped through continuation 14, which also receives
                // the match.
                if (a == KStream.theEmptyStream)
                    a = KStream.theEmptyStream;
                else if (a.isSingletonStream())
                    if (a != Globals.FALSE)
                        a = matchresult;
                    else
                        a = KStream.theEmptyStream;
                else
                {
                    Flowable c = a;
                    a = c.flatmap(new GenericInternalFunction(this, 14, new object[] {
                            matchresult
                        }));
                }
                return a;
            }
        }

        public Flowable IdInheritsScrollbar(Environment env, Globals globals)
        {
            // Runs GetHandle on the value bound to IdSymbol. It then applies StInheritsP to the
            // two-element list of that handle and JavaAwtScrollbarHandle.
            return env.lookupVariable(SymbolAtoms.StInheritsP).apply(MUtils.theexecuting(new Compound((Sexp)SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.IdSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtScrollbarHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable BindId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Never fails: it binds IdSymbol to the element and returns the extended frame.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, (Flowable)exp));
            return cframe;
        }

        public Flowable MatchEvaluatedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same shape as MatchDotSegment, but the items are handled by
            // MatchEvaluatedSegmentItems.
            if ((exp) is SegmentAtom)
                return MatchEvaluatedSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchEvaluatedSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first item goes through BindExpression2 and is then filtered by FilterEvaluated.
            // Frames that survive go, with the remaining items, to continuation 13. An empty
            // segment fails.
            if (exp != Compound.nil)
            {
                Flowable b = FilterEvaluated(BindExpression2(exp.car, cframe, env, globals), env, globals);
                return b.flatmap(new GenericInternalFunction(this, 13, new object[] {
                        exp.cdr,
                        env,
                        globals
                    }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindParts2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same four-element rule as BindParts: it binds P2 through P5 in order or returns the
            // empty stream.
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P4, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P5, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable FilterEvaluated(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable a = null;
                // Same decision rules as FilterInheritsScrollbar, except the test is Evaluate in
                // the extended environment and multi-valued results go to continuation 12.
                a = Evaluate(env.adjoin((Frame)matchresult), globals);
                if (a == KStream.theEmptyStream)
                    a = KStream.theEmptyStream;
                else if (a.isSingletonStream())
                    if (a != Globals.FALSE)
                        a = matchresult;
                    else
                        a = KStream.theEmptyStream;
                else
                {
                    Flowable c = a;
                    a = c.flatmap(new GenericInternalFunction(this, 12, new object[] {
                            matchresult
                        }));
                }
                return a;
            }
        }
    }
}
