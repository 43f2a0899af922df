/*
 * Rewrites one syntax form into another by pattern matching and template rebuilding. ExpandSyntax
 * takes the term bound to ResultCode and tries six matchers in a fixed order. The first one that
 * yields a non-empty stream has its first frame adjoined to the environment, and a replacement
 * form is then built from the bound variables. Each matcher checks the head functor through
 * WfeHelper, then binds parts of the form into a Frame. Variable-length parts are bound as
 * SegmentAtom ranges, and split searches return lazily interleaved streams. KStream.theEmptyStream
 * is the failure signal throughout.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    public partial class ConjunctionClosure : ClosureAtom
    {
        /// <summary>
        /// Returns Globals.FALSE when no matcher succeeds. Only the first frame of a successful
        /// match is used, and later alternatives in that stream are ignored.
        /// </summary>
        public Flowable ExpandSyntax(Environment env, Globals globals)
        {
            // The term being expanded is the head of whatever the environment holds under
            // ResultCode.
            Sexp term = env.lookupVariable(SymbolCatalog.ResultCode).getHead();
            Flowable match = default(Flowable);
            Frame frame = PairFrame.nil;
            // Order matters because two matchers accept DoKeyword-independent forms with the same
            // functor: the WhileKeyword pair and the ForKeyword pair. In each pair the
            // segment-based matcher is tried before the fixed-length one, so a form both could
            // match is rebuilt with spliced segments.
            if ((match = MatchPlusFunctor(term, frame, env, globals)) != KStream.theEmptyStream)
            {
                // The match frame is adjoined so that the template's lookupVariable calls see the
                // bound pattern variables. The reassigned env is local to this call.
                env = env.adjoin((Frame)match.getHead());
                // In every branch, Rest is wrapped in a SeqKeyword application, followed by the
                // elements of TempLabelWithEwi and one NullStatement applied to no arguments. Here
                // Rest and EmbComments are spliced with appendFunc, while Expression is added as a
                // single element with consFunc.
                return env.lookupVariable(SymbolCatalog.DoKeyword).apply(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Expression).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else if ((match = MatchStarFunctor(term, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Same shape as the branch above, except Rest is added as one element and
                // Expression is spliced. EmbComments does not appear in this template.
                return env.lookupVariable(SymbolCatalog.DoKeyword).apply(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Expression).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else if ((match = MatchTripleAlt(term, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Builds a WhileKeyword form of Expression, the wrapped Rest, then EmbComments.
                // Rest and EmbComments are spliced here because this branch treats them as
                // segments.
                return env.lookupVariable(SymbolCatalog.WhileKeyword).apply(env.lookupVariable(SymbolCatalog.Expression).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else if ((match = MatchTripleForm(term, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Matches the fixed three-element form from BindTripleFrame, so Rest and
                // EmbComments are single values. Both are added with consFunc rather than
                // appendFunc.
                return env.lookupVariable(SymbolCatalog.WhileKeyword).apply(env.lookupVariable(SymbolCatalog.Expression).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else if ((match = MatchTailPattern(term, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Components, Rest and EmbComments are all spliced, matching the SegmentAtom
                // bindings made by MatchTailItems, ExpandListItemTail and BindRestSegment.
                return env.lookupVariable(SymbolCatalog.ForKeyword).apply(env.lookupVariable(SymbolCatalog.Components).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else if ((match = MatchQuotedPattern(term, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // BindPairPattern binds Rest and EmbComments to single elements, so they are added
                // with consFunc. Components is still spliced as a segment.
                return env.lookupVariable(SymbolCatalog.ForKeyword).apply(env.lookupVariable(SymbolCatalog.Components).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Matches a ForKeyword form whose arguments end in exactly two elements. Any number of
        /// leading arguments go to Components.
        /// </summary>
        public Flowable MatchQuotedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ForKeyword)) != null)
                return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans every split point of the argument list. For example, given arguments (c1 c2 r e),
        /// positions of length 4 and 3 fail, and (r e) succeeds with Components = (c1 c2), Rest = r
        /// and EmbComments = e.
        /// </summary>
        public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = default(Flowable);
            // The segment starts empty, with start and end both at iseg, and is already bound in
            // cframe. Advancing the loop moves its end, so the binding always covers the elements
            // skipped so far.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Components, segment));
            // The step sets the segment's end to the new position after advancing exp. As a
            // result, the range ends just before the tail being tested.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((result = BindPairPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // savedFrame is the frame from before Components was added. It is passed on so
                    // the deferred search can start from the caller's bindings.
                    object[] args = new object[] { exp, iseg, savedFrame, env, globals };
                    // The first success is returned right away. The GenericPromise, given the
                    // current position, defers any further split search and interleaves its
                    // results with this one.
                    return result.interleave(new GenericPromise(this, 10, args));
                }
            // The loop has reached the end of the list without a match, so this makes a final
            // attempt on the empty tail.
            return BindPairPattern(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only for a list of exactly two elements, binding the first to Rest and the
        /// second to EmbComments. The extended frame itself is returned as the match result.
        /// </summary>
        public Flowable BindPairPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a ForKeyword form in which some prefix goes to Components and the next argument
        /// must be a SeqKeyword form. That form's contents become Rest.
        /// </summary>
        public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ForKeyword)) != null)
                return MatchTailSegment(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTailItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same split scan as MatchSegmentItems, but each candidate tail is tested with
        /// ExpandListHead. Further splits are deferred through a GenericPromise built from the same
        /// argument layout.
        /// </summary>
        public Flowable MatchTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = default(Flowable);
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Components, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((result = ExpandListHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    object[] args = new object[] { exp, iseg, savedFrame, env, globals };
                    return result.interleave(new GenericPromise(this, 9, args));
                }
            return ExpandListHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// An empty tail fails, because a SeqKeyword form is required at this position.
        /// </summary>
        public Flowable ExpandListHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches only the head element. What follows it is not examined here.
                Flowable result = ExpandListItem(exp.car, cframe, env, globals);
                object[] args = new object[] { exp.cdr, env, globals };
                // Each frame from the head match is flat-mapped through an internal continuation.
                // That continuation receives the tail after the SeqKeyword form along with env and
                // globals.
                return result.flatmap(new GenericInternalFunction(this, 8, args));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable BindRestBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EmbComments to the whole remaining list, from exp to the end, as one segment. It
        /// never fails, so an empty tail gives an empty segment.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Accepts only a SeqKeyword form and passes its arguments on.
        /// </summary>
        public Flowable ExpandListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.SeqKeyword)) != null)
                return ExpandListItemTail(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ExpandListItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindHeadSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to all arguments of the SeqKeyword form as one segment. Zero arguments give
        /// an empty segment rather than a failure.
        /// </summary>
        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Matches a WhileKeyword form with exactly three arguments.
        /// </summary>
        public Flowable MatchTripleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.WhileKeyword)) != null)
                return BindTripleFrame(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the three arguments, in order, to Expression, Rest and EmbComments. Any other
        /// length fails with the empty stream.
        /// </summary>
        public Flowable BindTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks for the same WhileKeyword functor as MatchTripleForm but delegates the arguments
        /// to MatchSequence. ExpandSyntax tries this matcher first and splices its Rest and
        /// EmbComments.
        /// </summary>
        public Flowable MatchTripleAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.WhileKeyword)) != null)
                return MatchSequence(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
    }
}
