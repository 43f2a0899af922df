/*
 * Matches a list against the shape "first part, and-keyword, rest", where the rest holds no
 * further and-keyword, and also defines query and rule steps that work through functions looked up
 * in the environment. The matching path runs Evaluate, EvaluateSegment, StripAndKeyword,
 * EvaluateConjuncts, then ApplyConjunct and FinishConjunction. Each step returns a frame on
 * success or KStream.theEmptyStream on failure. The query steps share state through environment
 * variables, mainly TempSymbol, which is written and forced before NullCheckSymbol reads it.
 * AdjoinRuleFrame and AssertRule test the shape of a looked-up term and report Globals.TRUE or
 * Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
    public partial class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Starts the split search at the head of the list, which is also the start of the Segment1
        /// segment.
        /// </summary>
        public Flowable Evaluate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each suffix of the list as the split point, binding everything before it to
        /// Segment1Symbol. For (a and b and c), the split after a fails, because b and c still
        /// holds an and-keyword. The split after a and b succeeds, giving Segment1 = (a and b) and
        /// Segment2 = (c). So a success uses the last and-keyword.
        /// </summary>
        public Flowable EvaluateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so the promise built below gets the frame without the Segment1 binding.
            Frame originalFrame = cframe;
            Flowable result = null;
            SegmentAtom segment;
            // The segment atom is mutable, and the loop's setEnd calls move its end. The single
            // binding added next therefore always covers the start up to the current position.
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment1Symbol, segment));
            // Each step moves one element on and moves the segment end with it.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                // On the first split that succeeds, its frames are interleaved with a
                // GenericPromise holding the current position, the start and the original frame.
                if ((result = StripAndKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave(new GenericPromise(this, 21, new object[]
                        {
                            exp,
                            iseg,
                            originalFrame,
                            env,
                            globals
                        }));
            }
            // Here exp is nil, so this returns the empty stream; it is reached only when no split
            // point matched.
            return StripAndKeyword(exp, cframe, env, globals);
        }
        public Flowable StripAndKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The split point must begin with the and-keyword, which is dropped before the rest is
            // checked; an empty list fails.
            if (exp != Compound.nil && exp.car.equalp(Constants.AndKeyword))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return EvaluateConjuncts(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks that every element of the remaining list passes ApplyConjunct and binds the span
        /// walked so far to Segment2Symbol. A further and-keyword stops the walk, which then fails
        /// in FinishConjunction.
        /// </summary>
        public Flowable EvaluateConjuncts(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            SegmentAtom segment;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment2Symbol, segment));
            // exp is advanced inside the body, and the increment then moves the segment end to
            // match.
            for (; exp != Compound.nil; segment.setEnd(exp))
            {
                if ((result = ApplyConjunct(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single resulting frame is carried on directly. Otherwise the remaining
                    // conjuncts are mapped over every frame through a GenericInternalFunction.
                    if (result.isSingletonStream())
                        cframe = (Frame)result.getHead();
                    else
                        return result.flatmap(new GenericInternalFunction(this, 20, new object[]
                            {
                                exp,
                                iseg,
                                env,
                                globals
                            }));
                }
                else
                    return FinishConjunction(exp, cframe, env, globals);
            }
            // Reached with exp nil, so this succeeds with the frame built so far.
            return FinishConjunction(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchesAndKeyword, so any element except the and-keyword passes unchanged.
        /// </summary>
        public Flowable ApplyConjunct(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchesAndKeyword(exp, cframe, env, globals) != KStream.theEmptyStream)
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Succeeds only once the whole list has been consumed. A stop on an and-keyword leaves exp
        /// non-nil and fails.
        /// </summary>
        public Flowable FinishConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when the single element equals Constants.AndKeyword.
        /// </summary>
        public Flowable MatchesAndKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Constants.AndKeyword))
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Defines TempSymbol by applying the MtMapSymbol function to a one-element list. The list
        /// holds the CallKeywordSymbol value.
        /// </summary>
        public Flowable RunFilteredQuery(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(TranslationSymbols.TempSymbol, env.lookupVariable(TranslationSymbols.MtMapSymbol).apply(env.lookupVariable(TranslationSymbols.CallKeywordSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            // TempSymbol must already be forced and defined, because the null check here looks it
            // up.
            return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.TempSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).flatmap(new ifinternalfunction(2362, 2361, this, env, globals));
        }
        /// <summary>
        /// Assigns TempSymbol with setVariable instead of defining it; among the shown methods,
        /// only RunFilteredQuery defines it.
        /// </summary>
        public Flowable RunUnifiedQuery(Environment env, Globals globals)
        {
            // Applies the InheritsSymbol function to the base type's handle and the DLL-callback
            // handle. It forces the filtered result into TempSymbol.
            env.setVariable(TranslationSymbols.TempSymbol, env.lookupVariable(TranslationSymbols.InheritsSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.DllCallbackHandleSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2332, 2331, this, env, globals))).forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.TempSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).flatmap(new ifinternalfunction(2360, 2359, this, env, globals));
        }
        public Flowable RunNestedQuery(Environment env, Globals globals)
        {
            // Stores in TempSymbol whether the segment length of ParamsSymbol equals
            // Constants.ParamsCountValue, filtered through two chained functions.
            env.setVariable(TranslationSymbols.TempSymbol, env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentLengthSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Constants.ParamsCountValue.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2336, 2335, this, env, globals)).flatmap(new ifinternalfunction(2338, 2337, this, env, globals))).forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.TempSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).flatmap(new ifinternalfunction(2358, 2357, this, env, globals));
        }
        /// <summary>
        /// Defines the method-name and three property variables to Constants.InitialValue.
        /// AssertRule and ProcessAssertionBinding look up some of these.
        /// </summary>
        public Flowable InitializeQueryVariables(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(TranslationSymbols.TheMethodNameSymbol, Constants.InitialValue)).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.ThePropertyCompleteNameSymbol, Constants.InitialValue)).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.ThePropertySingleNameSymbol, Constants.InitialValue)).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.ThePropertyTypeSymbol, Constants.InitialValue)).forceAllSolutions();
            // Forced so the rule-frame test and its two follow-up functions run before the result
            // is built below.
            AdjoinRuleFrame(env, globals).flatmap(new ifinternalfunction(2352, 2351, this, env, globals)).flatmap(new ifinternalfunction(2354, 2353, this, env, globals)).forceAllSolutions();
            // Returns NewInstanceSymbol applied to ArrowSymbol applied to the CallKeywordSymbol
            // value.
            return env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.CallKeywordSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Looks up the parent of the base type's handle and returns Globals.TRUE only when that
        /// term is exactly the DollarIdSymbol form with the terminal marker.
        /// </summary>
        public Flowable AdjoinRuleFrame(Environment env, Globals globals)
        {
            Sexp ruleHead;
            ruleHead = env.lookupVariable(TranslationSymbols.GetParentFromVarSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).getHead();
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            // Matching starts from the empty frame, so the match needs no prior bindings.
            if ((result = MatchRuleHead(ruleHead, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Globals.TRUE;
            }
            // PassThroughFrame always returns its frame, and both this branch and the final line
            // return Globals.FALSE.
            if ((result = PassThroughFrame(ruleHead, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Globals.FALSE;
            }
            return Globals.FALSE;
        }
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when the functor is not DollarIdSymbol. Otherwise
        /// its arguments go on to be checked.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarIdSymbol)) != null)
                return MatchTerminalMarker(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument equal to Constants.TerminalMarker; an empty or longer
        /// argument list fails.
        /// </summary>
        public Flowable MatchTerminalMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Constants.TerminalMarker))
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines the left type handle from EvaluateAltRule, then looks up a method on that type
        /// by TheMethodNameSymbol. This order is required because the second definition reads the
        /// first.
        /// </summary>
        public Flowable ProcessAssertionBinding(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(TranslationSymbols.TheLeftTypeHandleSymbol, EvaluateAltRule(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.TheMethodHandleSymbol, env.lookupVariable(TranslationSymbols.GetMethodByNameSymbol).apply(env.lookupVariable(TranslationSymbols.TheLeftTypeHandleSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.TheMethodNameSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            // Forced for its effect before the comparison below.
            EvaluateRule(env, globals).forceAllSolutions();
            // Compares the left type handle with the current class's handle and passes the result
            // through a further function.
            return env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.TheLeftTypeHandleSymbol).cross(Compound.consFunc, MUtils.theexecuting(new Compound(TranslationSymbols.GetHandleSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRefSymbol)).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(2344, 2343, this, env, globals));
        }
        /// <summary>
        /// Looks up ThePropertyCompleteNameSymbol in the property table and returns Globals.TRUE
        /// when the found term has the EpairSymbol functor.
        /// </summary>
        public Flowable AssertRule(Environment env, Globals globals)
        {
            Sexp assertionHead;
            assertionHead = env.lookupVariable(TranslationSymbols.GetHashSymbol).apply(env.lookupVariable(TranslationSymbols.ThePropertyCompleteNameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.PropertyTableSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).getHead();
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            // Any argument list satisfies MatchAssertionHead once the functor matches, so only the
            // functor decides between TRUE and FALSE.
            if ((result = MatchAssertionHead(assertionHead, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Globals.TRUE;
            }
            if ((result = FallbackFrame(assertionHead, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Globals.FALSE;
            }
            return Globals.FALSE;
        }
        public Flowable FallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Returns the empty stream when the functor is not EpairSymbol.
        /// </summary>
        public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.EpairSymbol)) != null)
                return ProcessAssertionArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable ProcessAssertionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AnythingSymbol to a segment covering the whole argument list, from exp to nil, so
        /// this step never fails.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(TranslationSymbols.AnythingSymbol, new SegmentAtom(exp, Compound.nil)));
        }
    }
}
