/*
 * Matches a single segment argument against a fixed pattern and rebuilds it through procedures
 * looked up in the environment. The pattern is any prefix, then a list headed by a string with at
 * least one item after it, then any middle, then a second list. That second list's string must
 * start with the first string's characters, have at least one item after it and pass an
 * environment-defined test, and any tail may follow. Each matcher adds one binding to a Frame and
 * returns that frame as a stream, and flatmap hands it on by invoking call with an integer label
 * naming the next step. Alternative split points are explored lazily through interleaved promises.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using evaluator = Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{
    /// <summary>
    /// Holds closureid and the env passed to the base ClosureAtom; call and ifmethod are the
    /// callbacks that the stream helpers re-enter with a label.
    /// </summary>
    public class ExpansionStream : ClosureAtom
    {
        /// <summary>
        /// Callback for the ifinternalfunction built in BuildMatchResult: label 3497 yields the
        /// TRUE constant, 3498 the FALSE constant, and any other label yields null.
        /// </summary>
        public override evaluator.streams.Flowable ifmethod(int label, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            evaluator.streams.Flowable result = null;
            switch (label)
            {

                case 3497:
                    result = evaluator.Globals.TRUE;
                    break;
                case 3498:
                    result = evaluator.Globals.FALSE;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Succeeds only when exp holds exactly one element; for example (seg) is matched while ()
        /// or (seg x) give the empty stream, and matching starts from the empty PairFrame.
        /// </summary>
        public evaluator.streams.Flowable MatchSingleElement(Compound exp, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                if (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    return this.MatchSegmentElement(exp.car, frame, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Only a SegmentAtom is matched; any other Sexp yields the empty stream rather than an
        /// error.
        /// </summary>
        public evaluator.streams.Flowable MatchSegmentElement(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchSegmentValue(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // The segment content serves both as scan position and as anchor iseg, so the
            // Slot1Symbol span starts out empty.
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each start position for the first list, binding Slot1Symbol to the span from iseg
        /// up to exp, i.e. the elements skipped so far.
        /// </summary>
        public evaluator.streams.Flowable MatchSegmentSequence(Compound exp, Compound iseg, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            evaluator.environments.Frame localBackupFrame = cframe;
            evaluator.streams.Flowable r = null;
            SegmentAtom sat = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolConstants.Slot1Symbol, sat));
            while (exp != Compound.nil)
            {
                // At the first position that yields frames the loop returns, so sat keeps that
                // end. Later positions are left to the label-7 promise, which resumes at exp.cdr
                // from localBackupFrame (the frame without this Slot1Symbol binding) and builds
                // its own SegmentAtom; interleave merges those frames with r.
                if ((r = this.MatchSequenceHead(exp, cframe, env, globals)) != evaluator.streams.KStream.theEmptyStream)
                    return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, localBackupFrame, env, globals }));
                // Widen the skipped span by one; for (A L B), after failing at A the span becomes
                // (A) and the next try is at L.
                exp = exp.cdr;
                sat.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream: a scan that reaches the end
            // without a match yields no frames.
            return MatchSequenceHead(exp, cframe, env, globals);
        }
        public evaluator.streams.Flowable MatchSequenceHead(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // The head must be the first list; each resulting frame, together with the elements
            // after the head, goes through label 6 to MatchRemainingSegments.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return this.MatchListAtomElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchRemainingSegments(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return MatchRemainingSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as MatchSegmentSequence, but over the elements after the first list:
        /// Slot2Symbol holds the skipped middle and the label-5 promise supplies later positions.
        /// </summary>
        public evaluator.streams.Flowable MatchRemainingSegmentSequence(Compound exp, Compound iseg, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            evaluator.environments.Frame localBackupFrame = cframe;
            evaluator.streams.Flowable r = null;
            SegmentAtom sat = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolConstants.Slot2Symbol, sat));
            while (exp != Compound.nil)
            {
                if ((r = this.MatchPatternPair(exp, cframe, env, globals)) != evaluator.streams.KStream.theEmptyStream)
                    return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, iseg, localBackupFrame, env, globals }));
                exp = exp.cdr;
                sat.setEnd(exp);
            }
            return MatchPatternPair(exp, cframe, env, globals);
        }
        public evaluator.streams.Flowable MatchPatternPair(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Three chained steps: MatchAtomElement binds RestChars and References2, label 3 keeps
            // only frames accepted by BuildMatchResult, and label 4 binds what follows the second
            // list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return this.MatchAtomElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchEmptySegmentPrefix(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return this.BindEmptySegment(exp, exp, cframe, env, globals);
        }
        public evaluator.streams.Flowable BindEmptySegment(Compound exp, Compound iseg, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Slot3Symbol spans from exp to the end, i.e. every element after the second list; the
            // extended frame itself is returned as the one-frame result.
            cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolConstants.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        public evaluator.streams.Flowable BuildMatchResult(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Evaluates, in env with the candidate frame adjoined, Equal applied to the
            // SegmentIntersection of (References1, References2) and to References1, all looked up
            // by symbol. Each outcome is mapped through ifmethod to TRUE or FALSE, so a frame
            // passes only when Equal reports that intersection equal to References1.
            return env.lookupVariable(SymbolConstants.Equal).apply(env.lookupVariable(SymbolConstants.SegmentIntersection).apply(env.lookupVariable(SymbolConstants.References1).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.References2).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.References1).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3498, 3497, this, env, globals));
        }
        public evaluator.streams.Flowable MatchAtomElement(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return MatchAtomListElement(exp, cframe, env, globals);
        }
        public evaluator.streams.Flowable MatchAtomListElement(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // The second candidate must be a ListAtom; its expanded content is matched element by
            // element.
            if (exp is ListAtom)
                return MatchListElements(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchListElements(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Its first element must be a string checked against KeyChars; the elements after it
            // go through label 1 to BindEndingAtom.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return this.MatchStringAtomElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, new object[] { exp.cdr, env, globals }));
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable BindEndingAtom(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // At least one element must follow the string: ("abcd") fails here while ("abcd" r2)
            // binds References2 to withEndingAtomToKons of (r2).
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return BindTail(exp.withEndingAtomToKons(), cframe, env, globals);
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable BindTail(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolConstants.References2, exp));
            return cframe;
        }
        public evaluator.streams.Flowable MatchStringAtomElement(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // A head that is not a StringAtom gives the empty stream.
            if (exp is StringAtom)
                return MatchCharListElements(((StringAtom)exp).toCharList(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchCharListElements(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return MatchLiteralCharacters(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks that the string's characters begin with the KeyChars segment bound by
        /// BindSegmentStart earlier in the same chain; a KeyChars value that is not a SegmentAtom
        /// throws.
        /// </summary>
        public evaluator.streams.Flowable MatchLiteralCharacters(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            Compound seg_end = null;
            Compound seg_ptr = null;
            Sexp binding = cframe.getBinding(SymbolConstants.KeyChars).firstValue();
            if (binding is SegmentAtom)
            {
                SegmentAtom seg = (SegmentAtom)binding;
                seg_end = seg.getEnd();
                seg_ptr = seg.getStart();
            }
            else throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            // Walks the key from start to end alongside exp. Key "ab" against "abcd" compares a
            // and b and leaves exp at (c d); against "a" exp runs out first, and against "ax" the
            // mismatch ends it, both giving the empty stream.
            while (seg_ptr != seg_end)
            {
                if (exp != Compound.nil)
                {
                    if (!exp.car.equalp(seg_ptr.car))
                        return evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    return evaluator.streams.KStream.theEmptyStream;
                }
                seg_ptr = seg_ptr.cdr;
                exp = exp.cdr;
            }
            // The unconsumed characters become RestChars; an exact match such as "ab" against "ab"
            // binds an empty remainder.
            return BindSegmentEnd(exp, cframe, env, globals);
        }
        public evaluator.streams.Flowable BindSegmentEnd(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return BindSegmentEndValue(exp, exp, cframe, env, globals);
        }
        public evaluator.streams.Flowable BindSegmentEndValue(Compound exp, Compound iseg, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // RestChars spans from the first character after the key to the end of the character
            // list.
            cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolConstants.RestChars, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        public evaluator.streams.Flowable MatchListAtomElement(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // The first list must be a ListAtom; other heads give the empty stream.
            if (exp is ListAtom)
                return MatchExpandedListElements(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchExpandedListElements(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Its first element must be a string, which becomes the key; the elements after it go
            // through label 0 to MatchPrefixAtoms.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return this.MatchStringAtomPrefix(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchPrefixAtoms(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // At least one element must follow the key string; References1 is bound to
            // withEndingAtomToKons of those elements.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return BindPrefixAtoms(exp.withEndingAtomToKons(), cframe, env, globals);
            else
                return evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable BindPrefixAtoms(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolConstants.References1, exp));
            return cframe;
        }
        public evaluator.streams.Flowable MatchStringAtomPrefix(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (exp is StringAtom)
                return MatchStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public evaluator.streams.Flowable MatchStringChars(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return BindSegmentStart(exp, exp, cframe, env, globals);
        }
        public evaluator.streams.Flowable BindSegmentStart(Compound exp, Compound iseg, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // KeyChars spans the whole character list of the first string, from its start to nil;
            // MatchLiteralCharacters reads that start and end later.
            cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolConstants.KeyChars, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        public evaluator.streams.Flowable BuildResultExpression(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Builds Segment of Slot1 ++ [ListAll(String(KeyChars), References1)] ++ Slot2 ++
            // [ListAll(String(KeyChars ++ RestChars), Segment(References2 ++ References1))] ++
            // Slot3, then passes a one-element list of it to MergeReferencesSpec. For (A ("ab" r1)
            // B ("abcd" r2) C) the pieces are (A), "ab" with References1, (B), "abcd" with
            // References2 then References1, and (C).
            return env.lookupVariable(SymbolConstants.MergeReferencesSpec).apply(env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.ListAll).apply(env.lookupVariable(SymbolConstants.StringSymbol).apply(env.lookupVariable(SymbolConstants.KeyChars).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.References1).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Slot2Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.ListAll).apply(env.lookupVariable(SymbolConstants.StringSymbol).apply(env.lookupVariable(SymbolConstants.KeyChars).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.RestChars).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.References2).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.References1).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Slot3Symbol).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Re-entry point for every flatmap function and promise built above: state holds the
        /// values captured where it was created, and arg is the incoming frame or stream element.
        /// Labels without a case return null.
        /// </summary>
        public override evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            evaluator.streams.Flowable result = null;
            switch (label)
            {
                // After the key string is bound, match the elements that follow it.
                case 0:
                    result = this.MatchPrefixAtoms((Compound)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
                    break;
                // After the second string matches, bind its trailing elements.
                case 1:
                    result = this.BindEndingAtom((Compound)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
                    break;
                case 2:
                    // Filters one outcome of a multi-valued test: any non-FALSE value yields the
                    // captured frame, FALSE yields no frames.
                    if (arg != evaluator.Globals.FALSE)
                        result = (evaluator.streams.Flowable)state[0];
                    else
                        return evaluator.streams.KStream.theEmptyStream;
                    break;
                case 3:
                    // Runs the test with the frame adjoined to the captured env.
                    evaluator.streams.Flowable test = this.BuildMatchResult(((evaluator.environments.Environment)state[0]).adjoin((evaluator.environments.Frame)arg), (evaluator.Globals)state[1]);
                    if (test == evaluator.streams.KStream.theEmptyStream)
                        result = evaluator.streams.KStream.theEmptyStream;
                    else
                    {
                        // A singleton outcome is checked directly by reference against the FALSE
                        // constant, without another flatmap.
                        if (test.isSingletonStream())
                        {
                            if (test != evaluator.Globals.FALSE)
                                return arg;
                            return evaluator.streams.KStream.theEmptyStream;
                        }
                        // Otherwise each outcome goes through label 2, so the frame is produced
                        // once per non-FALSE outcome.
                        return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { arg }));
                    }
                    break;
                case 4:
                    // After the test passes, bind the tail following the second list.
                    result = this.MatchEmptySegmentPrefix((Compound)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
                    break;
                case 5:
                    // Promise bodies ignore arg and resume the scan one element past where it
                    // stopped, from the saved frame and anchor; label 7 below does the same for
                    // the first list.
                    result = this.MatchRemainingSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (evaluator.environments.Frame)state[2], (evaluator.environments.Environment)state[3], (evaluator.Globals)state[4]);
                    break;
                case 6:
                    // After the first list matches, scan the elements after it for the second
                    // list.
                    result = this.MatchRemainingSegments((Compound)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
                    break;
                case 7:
                    result = this.MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (evaluator.environments.Frame)state[2], (evaluator.environments.Environment)state[3], (evaluator.Globals)state[4]);
                    break;
                case 8:
                    // Uses the closure's own env, not one from state, adjoined with the frame
                    // taken from arg.getHead(); the result is stored in the static
                    // InternalFunction.addjoinresult, shared by all instances, before being used.
                    evaluator.streams.InternalFunction.addjoinresult = env.adjoin((evaluator.environments.Frame)arg.getHead());
                    result = this.BuildResultExpression(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the behaviour of apply; only id 0 has a case, so other ids make apply return
        /// null.
        /// </summary>
        private int closureid = 0;

        public ExpansionStream(int cid, evaluator.environments.Environment env, evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// exp acts as a mode marker here: CallXOperator asks for every match, anything else for
        /// the first one.
        /// </summary>
        public override evaluator.streams.Flowable apply(Compound args, evaluator.streams.Flowable exp, evaluator.Globals globals)
        {
            evaluator.streams.Flowable retval = null;
            evaluator.streams.Flowable bindings = null;
            switch (closureid)
            {
                case 0:
                    // Without CallXOperator only the head frame is expanded into one result; with
                    // it every frame is expanded lazily through label 8.
                    if ((bindings = this.MatchSingleElement(args, env, globals)) != evaluator.streams.KStream.theEmptyStream)
                        if (exp != SymbolConstants.CallXOperator)
                            retval = this.BuildResultExpression(env.adjoin((evaluator.environments.Frame)bindings.getHead()), globals);
                        else
                            retval = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                    // No match: CallXOperator mode yields no results, a SymbolAtom exp is returned
                    // unchanged, and anything else throws, with "Out of the language" when exp is
                    // null.
                    if (bindings == evaluator.streams.KStream.theEmptyStream)
                        if (exp == SymbolConstants.CallXOperator)
                            retval = evaluator.streams.KStream.theEmptyStream;
                        else
                        {
                            if (exp is SymbolAtom)
                                retval = exp;
                            else
                                throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                        }
                    break;
            }
            return retval;
        }
    }
}
