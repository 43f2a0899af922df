/*
 * Matches parsed S-expression trees against one fixed query pattern. The pattern covers lists of
 * comment markers, and %seq declaration lists that contain a %method whose body holds a name
 * keyword and a %void form, with segment variables bound around that method. Each matcher takes an
 * expression and the current Frame and returns a Flowable: the empty stream for failure, or the
 * Frame itself, returned as a Flowable, for a single success. Matching the rest of a list is
 * chained with flatmap over a GenericInternalFunction that carries the remaining tail, env and
 * globals, so every result frame for one element goes on to match the next. Segment matchers try
 * split points one by one, returning the first success combined through interleave with a
 * GenericPromise that holds what is needed to resume the search.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
    public  partial class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds with the frame unchanged only when exp is the shared Compound.nil object; the
        /// test is by reference, not by equalp.
        /// </summary>
        public  Flowable MatchEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp == (Object)Compound.nil)
            return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// A null result from wfeCheckExpression counts as failure; any other result is cast to
        /// Compound and matched as a comment sequence.
        /// </summary>
        public  Flowable MatchCommentList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeCheckExpression(exp)) != null)
            return MatchCommentSequence((Compound)exp, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty list fails rather than matching trivially, so at least one comment element is
        /// required. The head is matched against the comment alternatives, and each resulting frame
        /// continues into the tail.
        /// </summary>
        public  Flowable MatchCommentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil)
            {
                Flowable fstream = MatchCommentAlternatives(exp.car, cframe, env, globals);
                return fstream.flatmap(new GenericInternalFunction(this, 75, exp.cdr, env, globals));
            }
            else
            return KStream.theEmptyStream;
        }
        public  Flowable MatchAnyElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAnyElementsFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Threads one frame through the elements in order; iseg is not read here but is passed on
        /// to the flatmap continuation.
        /// </summary>
        public  Flowable MatchAnyElementsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            // An element whose match is the empty stream ends the walk through MatchEndOfElements,
            // which yields the empty stream because exp is not yet nil.
            while ((Object)exp != (Object)Compound.nil)
            if ((Object)(result = MatchAnyElement(exp.car, cframe, env, globals)) != (Object)KStream.theEmptyStream)
            {
                // The list is advanced before branching, so both the loop and the flatmap
                // continuation start at the element after the one just matched.
                exp = exp.cdr;
                // A singleton result is unwrapped and the loop goes on with its frame without
                // building stream objects; only a multi-frame result switches to flatmap over the
                // remaining tail.
                if (result.isSingletonStream())
                cframe = (Frame)result.getHead();
                else
                return result.flatmap(new GenericInternalFunction(this, 74, exp, iseg, env, globals));
            }
            else
            return MatchEndOfElements(exp, cframe, env, globals);

            // Reached only once exp is nil, so this returns the threaded frame; for (a b), a and
            // then b are matched and the final frame comes back.
            return MatchEndOfElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element and leaves the frame unchanged.
        /// </summary>
        public  Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the list is used up, so leftover elements make the whole match fail.
        /// </summary>
        public  Flowable MatchEndOfElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp == (Object)Compound.nil)
            return cframe;
            else return KStream.theEmptyStream;
        }
        public  Flowable MatchCommentAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame_base = cframe;
            Flowable flow = null;
            flow = MatchSlashStar(exp, cframe, env, globals);
            return flow.interleave(new GenericPromise(this, 73, exp, frame_base, env, globals));
        }
        /// <summary>
        /// Like the four marker matchers below it, accepts the bare marker symbol or a typed
        /// expression wrapping it, compared with equalp. It returns the frame unchanged since no
        /// variable is bound, and gives the empty stream for anything else.
        /// </summary>
        public  Flowable MatchBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When the bare-symbol test misses but the typed-expression test passes, control falls
            // through to success; the inner return runs only when both forms miss.
            if (!exp.equalp(SymbolCatalog.PercentBlankLineSymbol))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.PercentBlankLineSymbol))
            return KStream.theEmptyStream;
            return cframe;
        }
        public  Flowable MatchUpgradeTodo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.PercentUpgradeTodoSymbol))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.PercentUpgradeTodoSymbol))
            return KStream.theEmptyStream;
            return cframe;
        }
        public  Flowable MatchTripleSlash(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.PercentTripleSlashSymbol))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.PercentTripleSlashSymbol))
            return KStream.theEmptyStream;
            return cframe;
        }
        public  Flowable MatchDoubleSlash(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.PercentDoubleSlashSymbol))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.PercentDoubleSlashSymbol))
            return KStream.theEmptyStream;
            return cframe;
        }
        public  Flowable MatchSlashStar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SymbolCatalog.PercentSlashStarSymbol))
            if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.PercentSlashStarSymbol))
            return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// A null result from wfeFunctorCheckExpression means a mismatch. On success, the cdr,
        /// which holds the arguments after the %seq functor, becomes the declaration list.
        /// </summary>
        public  Flowable MatchDeclarationSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSeqSymbol)) != null)
            return MatchDeclarationSeqBody(((Compound)exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        public  Flowable MatchDeclarationSeqBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDecls1SegmentFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for the first position where a method declaration matches, binding Decls1 to
        /// the elements before it.
        /// </summary>
        public  Flowable MatchDecls1SegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame_base = cframe;
            Flowable then = null;
            // The segment starts empty, with start and end both at the list head, and is bound
            // once. Because setEnd mutates this same SegmentAtom, the binding grows with each loop
            // step.
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Decls1Symbol, sa));

            // For (d1 d2 m): the method is tried at d1 with Decls1 empty and fails, then at d2
            // with Decls1=(d1) and fails, then at m with Decls1=(d1 d2) and matches.
            for (; (Object)exp != (Object)Compound.nil; exp = exp.cdr, sa.setEnd(exp))
            if ((Object)(then = MatchMethodAtHead(exp, cframe, env, globals)) != (Object)KStream.theEmptyStream)
            return then.interleave(new GenericPromise(this, 69, exp, iseg, frame_base, env, globals));

            // Here exp is nil, so this yields the empty stream: no split had a method at its head.
            return MatchMethodAtHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head as a %method form, then hands each result frame and the tail to the
        /// continuation for the declarations after it.
        /// </summary>
        public  Flowable MatchMethodAtHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil)
            {
                Flowable fstream = MatchMethod(exp.car, cframe, env, globals);
                return fstream.flatmap(new GenericInternalFunction(this, 68, exp.cdr, env, globals));
            }
            else
            return KStream.theEmptyStream;
        }
        public  Flowable BindRemainingDecls(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDecls2Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Decls2 to the whole tail from exp to nil and always succeeds; a nil exp gives an
        /// empty segment.
        /// </summary>
        public  Flowable BindDecls2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Decls2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        public  Flowable MatchMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentMethodSymbol)) != null)
            return MatchMethodBody(((Compound)exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first body element must equal MethodNameKeyword and is dropped; an empty body or any
        /// other first element fails.
        /// </summary>
        public  Flowable MatchMethodBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil && exp.car.equalp(Keywords.MethodNameKeyword))
            exp = exp.cdr;
            else
            return KStream.theEmptyStream;
            if ((Object)exp != (Object)Compound.nil)
            {
                // The element after the keyword must be a %void form with no arguments, and the
                // continuation takes the rest.
                Flowable fstream = MatchVoid(exp.car, cframe, env, globals);
                return fstream.flatmap(new GenericInternalFunction(this, 67, exp.cdr, env, globals));
            }
            else
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The head must be an %args form with no arguments before matching continues with the
        /// tail.
        /// </summary>
        public  Flowable MatchArgsAtHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil)
            {
                Flowable fstream = MatchEmptyArgs(exp.car, cframe, env, globals);
                return fstream.flatmap(new GenericInternalFunction(this, 66, exp.cdr, env, globals));
            }
            else
            return KStream.theEmptyStream;
        }
        public  Flowable MatchS2Segment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchS2SegmentFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same split search as MatchDecls1SegmentFrom, binding S2 to the elements before
        /// the first %seq statement list.
        /// </summary>
        public  Flowable MatchS2SegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame_base = cframe;
            Flowable then = null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, sa));

            for (; (Object)exp != (Object)Compound.nil; exp = exp.cdr, sa.setEnd(exp))
            if ((Object)(then = MatchStatsSeqAtHead(exp, cframe, env, globals)) != (Object)KStream.theEmptyStream)
            return then.interleave(new GenericPromise(this, 65, exp, iseg, frame_base, env, globals));

            return MatchStatsSeqAtHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// The head must be a %seq form, and each resulting frame continues into the tail.
        /// </summary>
        public  Flowable MatchStatsSeqAtHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp != (Object)Compound.nil)
            {
                Flowable fstream = MatchStatsSeq(exp.car, cframe, env, globals);
                return fstream.flatmap(new GenericInternalFunction(this, 64, exp.cdr, env, globals));
            }
            else
            return KStream.theEmptyStream;
        }
        public  Flowable BindRemainingS3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindS3Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to everything from exp to the end of the list and always succeeds.
        /// </summary>
        public  Flowable BindS3Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Accepts a %seq form of any length and binds its arguments, possibly none, to Stats.
        /// </summary>
        public  Flowable MatchStatsSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSeqSymbol)) != null)
            return MatchStatsSeqBody(((Compound)exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        public  Flowable MatchStatsSeqBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindStatsSegment(exp, exp, cframe, env, globals);
        }
        public  Flowable BindStatsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.StatsSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Succeeds only for an %args form with no arguments; a form with one argument fails in the
        /// body check.
        /// </summary>
        public  Flowable MatchEmptyArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentArgsSymbol)) != null)
            return MatchEmptyArgsBody(((Compound)exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        public  Flowable MatchEmptyArgsBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp == (Object)Compound.nil)
            return cframe;
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a %void form with no arguments, leaving the frame unchanged.
        /// </summary>
        public  Flowable MatchVoid(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVoidSymbol)) != null)
            return MatchVoidBody(((Compound)exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        public  Flowable MatchVoidBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object)exp == (Object)Compound.nil)
            return cframe;
            else return KStream.theEmptyStream;
        }
    } // class QueryClosure
} // namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
