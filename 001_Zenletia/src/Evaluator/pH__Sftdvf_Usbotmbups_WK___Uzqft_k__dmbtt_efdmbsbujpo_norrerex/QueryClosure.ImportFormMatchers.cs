/*
 * Matches patterns built from %import forms against list values held in the environment, using
 * matchers that return Flowable streams: a Frame returned as a Flowable marks a match, and
 * KStream.theEmptyStream marks failure. There are three near-identical chains: the plain one, Alt
 * and Repeated. Each starts from a RunFirstPattern method that takes the segment bound to
 * ImportSegmentSymbol and scans it for the first position where an %import form with one specific
 * keyword argument appears, answering TRUE or FALSE. Results are chained with flatmap and
 * interleave, and the later split points are handed to promise objects. The chains differ only in
 * the keyword they compare and in the numeric tags they pass to those objects, while
 * ExecuteCompoundPattern applies the same frame matching to the value bound to ImplementsSymbol.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is a form headed by the import symbol whose sole argument is the
        /// keyword m8456. In that case the incoming frame is the single result; a form with no
        /// arguments or with extra arguments yields the empty stream.
        /// </summary>
        public Flowable ApplyFormArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null for anything not headed by PercentImportSymbol;
            // otherwise exp is reassigned to the checked compound, so its cdr is the argument
            // list.
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentImportSymbol)) != null))
                return MatchSoleKeyword(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSoleKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The non-nil test guards the cdr access, and cdr == nil rejects a second argument. No
            // binding is added, so success hands back cframe itself.
            if((exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(Keywords.m8456)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// getHead takes the first value of the variable's stream as the pattern. The method
        /// returns TRUE when that value is a segment containing the m8436 %import form at some
        /// position, and FALSE otherwise.
        /// </summary>
        public Flowable RunFirstPattern(Environment env, Globals globals)
        {
            Sexp pattern = env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).getHead();
            Flowable result = null;
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from the empty PairFrame.nil, so the resulting frame holds only the
            // bindings the segment matchers add.
            if(((result = MatchSegmentAtom(pattern, frame, env, globals)) != KStream.theEmptyStream))
            {
                // Only the first frame of the result stream is used; the extended environment is
                // kept in the local env, and the caller receives just the boolean.
                env = env.adjoin((Frame )result.getHead());
                return Globals.TRUE;
            }
            else
            {
                // PassThroughFrame5 hands back the frame it is given, and both branches of this
                // test return FALSE, so the outcome here is FALSE either way.
                if(((result = PassThroughFrame5(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame )result.getHead());
                    return Globals.FALSE;
                }
                else                    
                    return Globals.FALSE;
            }
        }

        /// <summary>
        /// Binds nothing and ignores expr; the incoming frame is the result.
        /// </summary>
        public Flowable PassThroughFrame5(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// A value that is not a SegmentAtom fails at once; a SegmentAtom is unwrapped to its
        /// element list before scanning.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp is SegmentAtom )
                return MatchSegmentContents(((SegmentAtom )exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The list start is passed twice because it is both the first suffix to test and the fixed
        /// start of the prefix bound to S1.
        /// </summary>
        public Flowable MatchSegmentContents(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentWithBindings(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each split point: the prefix before the current position is bound to S1Symbol, and
        /// the current suffix must begin with the wanted %import form. For a list (a b K) where
        /// only K matches, the suffix (a b K) is tried with an empty S1, then (b K) with S1 = (a),
        /// then (K) with S1 = (a b), which succeeds.
        /// </summary>
        public Flowable MatchSegmentWithBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable matches = null;
            // The segment runs from iseg up to exp and starts empty because both are the same
            // cell. This one object is both bound in cframe and extended by setEnd, so the bound
            // prefix grows without a new binding.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, segment));
            // exp advances before setEnd, which keeps the prefix end equal to the suffix about to
            // be tested.
            for(; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                // The first successful split is returned at once, interleaved with a
                // GenericPromise tagged 26. The promise carries the current position, the original
                // list and startFrame, the frame without the S1 binding.
                if((matches = MatchCompoundSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return matches.interleave(new GenericPromise(this, 26,exp,iseg,startFrame,env,globals));
            }
            // Reached only when no position matched. exp is nil here, so this call returns the
            // empty stream; that is also the result for an empty segment.
            return MatchCompoundSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first element against the %import pattern, then flatmaps each resulting
        /// frame through a GenericInternalFunction tagged 25 that carries the remaining elements.
        /// An empty suffix has no element to match and fails.
        /// </summary>
        public Flowable MatchCompoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
                return MatchFunctorPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25,exp.cdr,env,globals));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The same list is passed as both arguments; BindSegmentFrame does not read iseg.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // SegmentAtom(exp, nil) spans from exp to the end of the list, so for (b c) S2 holds
            // (b c). The extended frame is the single result.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Uses the same head test as ApplyFormArguments, but the argument check that follows
        /// expects m8436 instead of m8456.
        /// </summary>
        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentImportSymbol)) != null))
                return MatchKeywordOperand(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchKeywordOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The form must have exactly one argument, equal to m8436; the frame passes through
            // unchanged.
            if((exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(Keywords.m8436)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Follows the same steps as RunFirstPattern, but this chain looks for the m8416 keyword
        /// and uses tags 24 and 23.
        /// </summary>
        public Flowable RunFirstPatternAlt(Environment env, Globals globals)
        {
            Sexp pattern = env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).getHead();
            Flowable result = null;
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((result = MatchSegmentAtomAlt(pattern, frame, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame )result.getHead());
                return Globals.TRUE;
            }
            else
            {
                if(((result = PassThroughFrameAlt(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame )result.getHead());
                    return Globals.FALSE;
                }
                else                    
                    return Globals.FALSE;
            }
        }

        /// <summary>
        /// Binds nothing and ignores expr, so the fallback in RunFirstPatternAlt still ends in
        /// FALSE.
        /// </summary>
        public Flowable PassThroughFrameAlt(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchSegmentAtomAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp is SegmentAtom )
                return MatchSegmentContentsAlt(((SegmentAtom )exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentContentsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentWithBindingsAlt(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same split scan as MatchSegmentWithBindings: the growing prefix is bound to
        /// S1Symbol, and the promise is tagged 24.
        /// </summary>
        public Flowable MatchSegmentWithBindingsAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, segment));
            for(; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if((matches = MatchCompoundSequenceAlt(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return matches.interleave(new GenericPromise(this, 24,exp,iseg,startFrame,env,globals));
            }
            return MatchCompoundSequenceAlt(exp, cframe, env, globals);
        }

        public Flowable MatchCompoundSequenceAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first element must be the m8416 form; the rest goes to the continuation tagged
            // 23.
            if(exp != Compound.nil)
                return MatchFunctorPatternAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23,exp.cdr,env,globals));
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindSegmentAtomAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrameAlt(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrameAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchFunctorPatternAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentImportSymbol)) != null))
                return MatchKeywordOperandAlt(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchKeywordOperandAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The form must have exactly one argument, equal to m8416.
            if((exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(Keywords.m8416)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Follows the same steps as RunFirstPattern, but this chain looks for the m8396 keyword
        /// and uses tags 22 and 21.
        /// </summary>
        public Flowable RunFirstPatternRepeated(Environment env, Globals globals)
        {
            Sexp pattern = env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).getHead();
            Flowable result = null;
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((result = MatchSegmentAtomRepeated(pattern, frame, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame )result.getHead());
                return Globals.TRUE;
            }
            else
            {
                if(((result = PassThroughFrameRepeated(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame )result.getHead());
                    return Globals.FALSE;
                }
                else                    
                    return Globals.FALSE;
            }
        }

        public Flowable PassThroughFrameRepeated(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchSegmentAtomRepeated(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp is SegmentAtom )
                return MatchSegmentContentsRepeated(((SegmentAtom )exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentContentsRepeated(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentWithBindingsRepeated(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same split scan as the other two chains, with the prefix bound to S1Symbol; the
        /// promise is tagged 22.
        /// </summary>
        public Flowable MatchSegmentWithBindingsRepeated(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, segment));
            for(; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if((matches = MatchCompoundSequenceRepeated(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return matches.interleave(new GenericPromise(this, 22,exp,iseg,startFrame,env,globals));
            }
            return MatchCompoundSequenceRepeated(exp, cframe, env, globals);
        }

        public Flowable MatchCompoundSequenceRepeated(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first element must be the m8396 form; the remaining elements go to the
            // continuation tagged 21.
            if(exp != Compound.nil)
                return MatchFunctorPatternRepeated(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21,exp.cdr,env,globals));
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindSegmentAtomRepeated(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrameRepeated(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrameRepeated(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchFunctorPatternRepeated(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentImportSymbol)) != null))
                return MatchKeywordOperandRepeated(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchKeywordOperandRepeated(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The form must have exactly one argument, equal to m8396.
            if((exp != Compound.nil&&exp.cdr == Compound.nil&&exp.car.equalp(Keywords.m8396)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the first value bound to ImplementsSymbol and matches it with MatchFunctorBody,
        /// starting from an empty frame. On a match, the result of DefineAndApplyRule is returned
        /// directly; it is given the environment extended with the first frame's bindings.
        /// </summary>
        public Flowable ExecuteCompoundPattern(Environment env, Globals globals)
        {
            Sexp pattern = env.lookupVariable(SymbolCatalog.ImplementsSymbol).getHead();
            Flowable result = null;
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((result = MatchFunctorBody(pattern, frame, env, globals)) != KStream.theEmptyStream))
                return DefineAndApplyRule(env.adjoin((Frame )result.getHead()), globals);
            else
            {
                // On the fallback, the answer is Compound.nil when PassThroughFrame produces a
                // non-empty stream and FALSE otherwise, so callers can tell the two failure
                // outcomes apart.
                if(((result = PassThroughFrame(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame )result.getHead());
                    return Compound.nil;
                }
                else                    
                    return Globals.FALSE;
            }
        }
    }
}
