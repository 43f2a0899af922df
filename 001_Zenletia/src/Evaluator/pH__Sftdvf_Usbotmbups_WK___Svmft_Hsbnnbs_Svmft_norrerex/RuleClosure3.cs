/*
 * Matches an argument list against one of three keyword patterns and, on a match, rebuilds the
 * list and passes it to whatever is bound to PropertyKeyword. The closure id picks the pattern: 2
 * reads the list as Slot1, an OverrideKeyword element, Slot2, a NewModifier element, Slot3; 1 puts
 * NewModifier first and OverrideKeyword second; 0 uses OverrideKeyword then VirtualKeyword. Each
 * Solve*Query method walks the split points lazily, binding the three slots to SegmentAtom views
 * in a Frame, and yields a stream of matching frames. apply adjoins a solution frame to the
 * closure environment and runs the matching Run* rebuild. call dispatches the numbered
 * continuations that those streams invoke later.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    #region Imports

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    #endregion

        /// <summary>
        /// Each label number handed to GenericInternalFunction or GenericPromise below must match a
        /// case in call, and the items in each state array must sit in the order that case casts
        /// them; changing one side without the other breaks resumption.
        /// </summary>
        public class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Resumes deferred work by label. Labels 3, 8 and 13 resume the first-segment search,
        /// labels 1, 6 and 11 resume the second-segment search, and these six ignore arg. Labels 0,
        /// 2, 5, 7, 10 and 12 receive the frame produced by a keyword match. Labels 4, 9 and 14
        /// receive one solution of a whole query.
        /// </summary>
        public override sealed Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result0 = null;
            switch (label)
            {
                case 0:
                {
                    // Labels 0, 5 and 10 follow the second keyword element: state holds the list
                    // after that element, then env and globals, and the matched frame arrives as
                    // arg so Slot3 can be added to it.
                    result0 = BindAlternativeSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                case 1:
                {
                    // state holds the position reached, the segment start, the frame from before
                    // Slot2 was bound, env and globals; resuming at cdr tries Slot2 one cell
                    // longer.
                    result0 = SolveAlternativeSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                }
                case 2:
                {
                    // Labels 2, 7 and 12 follow the first keyword element: the rest of the list
                    // after it is searched for the Slot2 split, extending the frame that arrived
                    // as arg.
                    result0 = SolveAlternativeSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                case 3:
                {
                    // state[2] is the frame from before Slot1 was bound, so the retry binds a
                    // fresh Slot1 instead of stacking a second binding on the old one.
                    result0 = SolveAlternativeQueryBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                }
                case 4:
                {
                    // The adjoined environment is also stored in InternalFunction.addjoinresult, a
                    // field reached through the type rather than through this instance, before the
                    // rebuild runs against it.
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result0 = RunAlternativeQuery(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
                case 5:
                {
                    result0 = BindNegatedSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                case 6:
                {
                    result0 = SolveNegatedSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                }
                case 7:
                {
                    result0 = SolveNegatedSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                case 8:
                {
                    result0 = SolveNegatedQueryBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                }
                case 9:
                {
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result0 = RunNegatedQuery(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
                case 10:
                {
                    result0 = BindSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                case 11:
                {
                    result0 = SolveSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                }
                case 12:
                {
                    result0 = SolveSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                case 13:
                {
                    result0 = SolveQueryBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                }
                case 14:
                {
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result0 = RunEnvironmentQuery(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
            }
            return result0;
        }

        /// <summary>
        /// Solves args with the pattern chosen by closureid, then turns the solutions into a
        /// result. exp decides both how many solutions are used and what a failed match returns.
        /// </summary>
        public override sealed Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable val0 = null;
            Flowable tmp52 = null;
            // Ids 0, 1 and 2 select the alternative, negated and plain patterns; each case runs
            // the same steps with its own solver, label and rebuild.
            switch (this.closureid)
            {
                case 2:
                {
                    tmp52 = SolveQuery(args, this.env, globals);
                    // Casting to object makes this a reference test against the shared
                    // empty-stream sentinel, so no overloaded equality operator takes part; every
                    // solver signals "no match" by returning exactly that instance.
                    if ((object)tmp52 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without CallXOperator only the first solution frame is used and the
                        // rebuild result comes back directly; with it, every solution is rebuilt
                        // through flatmap and label 14, so all matches reach the result stream.
                        if (exp != SymbolCatalog.CallXOperator) val0 = RunEnvironmentQuery(this.env.adjoin((Frame)tmp52.getHead()), globals);
                        else 
                            val0 = tmp52.flatmap(new GenericInternalFunction(this, 14, 
                            new object[]
                            {
                                globals
                            }));
                    }

                    break;
                }

                case 1:
                {
                    tmp52 = SolveNegatedQuery(args, this.env, globals);
                    if ((object)tmp52 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator) val0 = RunNegatedQuery(this.env.adjoin((Frame)tmp52.getHead()), globals);
                        else 
                            val0 = tmp52.flatmap(new GenericInternalFunction(this, 9, 
                            new object[]
                            {
                                globals
                            }));
                    }

                    break;
                }

                case 0:
                {
                    tmp52 = SolveAlternativeQuery(args, this.env, globals);
                    if ((object)tmp52 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator) val0 = RunAlternativeQuery(this.env.adjoin((Frame)tmp52.getHead()), globals);
                        else 
                            val0 = tmp52.flatmap(new GenericInternalFunction(this, 4, 
                            new object[]
                            {
                                globals
                            }));
                    }

                    break;
                }
            }

            // When nothing matched: CallXOperator gets the empty stream, a symbol exp is returned
            // unchanged, and anything else throws, naming exp's text or "Out of the language" when
            // exp is null.
            if ((object)tmp52 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator) val0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is SymbolAtom) val0 = exp;
                else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }

            return val0;
        }

        /// <summary>
        /// Chooses the pattern family in apply; only 0, 1 and 2 have a case there.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// env goes to ClosureAtom and is read back as this.env when a solution frame is adjoined.
        /// </summary>
        public RuleClosure3(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Starts from the empty frame PairFrame.nil with the segment start and the scan position
        /// both at the head of exp, so Slot1 begins empty.
        /// </summary>
        public Flowable SolveQuery(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveQueryBody(exp, exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
        }

        /// <summary>
        /// Looks for the first split where the rest of the list matches. For a list like (a K1 b K2
        /// c), with K1 and K2 standing for the two keyword elements, the attempt with Slot1 empty
        /// fails on a, then the end advances so Slot1 covers (a) and K1 matches. The search
        /// continues into the middle segment.
        /// </summary>
        public Flowable SolveQueryBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame olf = cframe;
            Flowable sexp = null;
            // The segment runs from iseg up to the current position exp, so it starts out empty.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The binding holds seg itself, so the setEnd calls below change what Slot1 shows in
            // cframe without rebinding.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, seg));
            while (exp != Compound.nil)
            {
                if ((object)(sexp = SolveGoalList(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns as soon as one split yields frames; the promise resumes at exp.cdr
                    // with the original frame olf, so later split points are computed only when
                    // the stream needs them.
                    return sexp.interleave(new GenericPromise(this, 13, 
                    new object[]
                    {
                        exp,
                        iseg,
                        olf,
                        env,
                        globals
                    }));
                }

                // Moving the end of seg is allowed here because the failed attempt returned the
                // empty sentinel and kept no frame that refers to seg. Once a split succeeds, seg
                // is never touched again, because resumption builds a new SegmentAtom.
                exp = exp.cdr;
                seg.setEnd(exp);
            }

            // exp is nil here, so this yields the empty stream: Slot1 can never swallow the whole
            // list, because a keyword element must still follow it.
            return SolveGoalList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the current position against OverrideKeyword, then lets label 12
        /// search the list after it for the Slot2 split; an empty list gives no match.
        /// </summary>
        public Flowable SolveGoalList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil) return MatchRestFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, 
            new object[]
            {
                exp.cdr,
                env,
                globals
            }));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same split search as SolveQueryBody, but for Slot2, starting at the list that follows
        /// the first keyword element and extending the frame that already holds Slot1.
        /// </summary>
        public Flowable SolveSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot2 begins empty and grows one cell per failed attempt; label 11 resumes the search
        /// from the frame that existed before Slot2 was added.
        /// </summary>
        public Flowable SolveSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame olf = cframe;
            Flowable sexp = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, seg));
            while (exp != Compound.nil)
            {
                if ((object)(sexp = SolveConjunction(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return sexp.interleave(new GenericPromise(this, 11, 
                    new object[]
                    {
                        exp,
                        iseg,
                        olf,
                        env,
                        globals
                    }));
                }

                exp = exp.cdr;
                seg.setEnd(exp);
            }

            // As at the end of the first search, an exhausted list returns the empty stream, since
            // the second keyword element is still required.
            return SolveConjunction(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the current position against NewModifier, then label 10 binds
        /// everything after it as Slot3.
        /// </summary>
        public Flowable SolveConjunction(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil) return MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, 
            new object[]
            {
                exp.cdr,
                env,
                globals
            }));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// No search is needed for Slot3: it takes every element from exp to the end of the list,
        /// and it may be empty, e.g. when the keyword element was last.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentFrameBody(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrameBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Checks against NewModifier; if WfeHelper.wfeFunctorCheckExpression returns null the
        /// element is not that keyword form and the match fails.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewModifier)) != null) return FinishHeadFunctor(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The compound accepted by the check must have an empty cdr, so a keyword element with
        /// anything after its functor fails; on success the unchanged frame itself is the
        /// one-result stream.
        /// </summary>
        public Flowable FinishHeadFunctor(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same check as MatchHeadFunctor but for OverrideKeyword, which marks the first keyword
        /// element in the plain pattern.
        /// </summary>
        public Flowable MatchRestFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword)) != null) return FinishRestFunctor(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same empty-cdr rule as FinishHeadFunctor; a match adds no bindings, it only lets the
        /// frame through.
        /// </summary>
        public Flowable FinishRestFunctor(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds Slot1 ++ Slot2 ++ (value of NewModifier applied to nil) consed onto Slot3, then
        /// applies PropertyKeyword's binding to it. With Slot1 = (a), Slot2 = (b), Slot3 = (c) and
        /// N as that value, the argument is (a b N c); the OverrideKeyword element is dropped.
        /// </summary>
        public Flowable RunEnvironmentQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PropertyKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NewModifier).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Negated form: same search, but the first keyword element must be NewModifier and the
        /// second OverrideKeyword.
        /// </summary>
        public Flowable SolveNegatedQuery(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveNegatedQueryBody(exp, exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
        }

        /// <summary>
        /// Same split search for Slot1 as SolveQueryBody, resumed through label 8; only the
        /// goal-list step differs.
        /// </summary>
        public Flowable SolveNegatedQueryBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame olf = cframe;
            Flowable sexp = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, seg));
            while (exp != Compound.nil)
            {
                // A non-empty stream here means a NewModifier element directly follows the current
                // Slot1 and the rest of the list also matched.
                if ((object)(sexp = SolveNegatedGoalList(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return sexp.interleave(new GenericPromise(this, 8, 
                    new object[]
                    {
                        exp,
                        iseg,
                        olf,
                        env,
                        globals
                    }));
                }

                exp = exp.cdr;
                seg.setEnd(exp);
            }

            return SolveNegatedGoalList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Despite the Head name, the first element checked here is NewModifier; label 7 then
        /// searches for Slot2 after it.
        /// </summary>
        public Flowable SolveNegatedGoalList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil) return MatchNegatedHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, 
            new object[]
            {
                exp.cdr,
                env,
                globals
            }));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Slot2 search for the negated form, starting after the NewModifier element.
        /// </summary>
        public Flowable SolveNegatedSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveNegatedSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Mirrors SolveSegmentBody: Slot2 grows from empty, and label 6 resumes from the frame
        /// that existed before Slot2 was bound.
        /// </summary>
        public Flowable SolveNegatedSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame olf = cframe;
            Flowable sexp = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, seg));
            while (exp != Compound.nil)
            {
                if ((object)(sexp = SolveNegatedConjunction(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return sexp.interleave(new GenericPromise(this, 6, 
                    new object[]
                    {
                        exp,
                        iseg,
                        olf,
                        env,
                        globals
                    }));
                }

                exp = exp.cdr;
                seg.setEnd(exp);
            }

            return SolveNegatedConjunction(exp, cframe, env, globals);
        }

        /// <summary>
        /// The second keyword element here is OverrideKeyword; label 5 then binds the remainder as
        /// Slot3.
        /// </summary>
        public Flowable SolveNegatedConjunction(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil) return MatchNegatedRestFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, 
            new object[]
            {
                exp.cdr,
                env,
                globals
            }));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Slot3 to the whole remaining list, the same way BindSegmentFrame does.
        /// </summary>
        public Flowable BindNegatedSegmentFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindNegatedSegmentFrameBody(exp, exp, cframe, env, globals);
        }

        public Flowable BindNegatedSegmentFrameBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts an OverrideKeyword element, used as the second keyword of the negated form.
        /// </summary>
        public Flowable MatchNegatedRestFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword)) != null) return FinishNegatedRestFunctor(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the frame through only when nothing follows the functor in the accepted element.
        /// </summary>
        public Flowable FinishNegatedRestFunctor(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a NewModifier element, used as the first keyword of the negated form.
        /// </summary>
        public Flowable MatchNegatedHeadFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewModifier)) != null) return FinishNegatedHeadFunctor(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same empty-cdr rule; a trailing argument makes the element fail.
        /// </summary>
        public Flowable FinishNegatedHeadFunctor(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds Slot1 ++ (NewModifier value) consed onto Slot2 ++ Slot3. With Slot1 = (a),
        /// Slot2 = (b), Slot3 = (c) the argument is (a N b c): the new value keeps its place and
        /// the OverrideKeyword element is removed.
        /// </summary>
        public Flowable RunNegatedQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PropertyKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NewModifier).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Alternative form: the first keyword element is OverrideKeyword and the second is
        /// VirtualKeyword.
        /// </summary>
        public Flowable SolveAlternativeQuery(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveAlternativeQueryBody(exp, exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
        }

        /// <summary>
        /// Same Slot1 split search, resumed through label 3; only the goal-list step differs.
        /// </summary>
        public Flowable SolveAlternativeQueryBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame olf = cframe;
            Flowable sexp = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, seg));
            while (exp != Compound.nil)
            {
                if ((object)(sexp = SolveAlternativeGoalList(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return sexp.interleave(new GenericPromise(this, 3, 
                    new object[]
                    {
                        exp,
                        iseg,
                        olf,
                        env,
                        globals
                    }));
                }

                exp = exp.cdr;
                seg.setEnd(exp);
            }

            return SolveAlternativeGoalList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches OverrideKeyword at the current position; label 2 then searches the list after it
        /// for Slot2.
        /// </summary>
        public Flowable SolveAlternativeGoalList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil) return MatchAlternativeRestFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, 
            new object[]
            {
                exp.cdr,
                env,
                globals
            }));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Slot2 search for the alternative form, starting after the OverrideKeyword element.
        /// </summary>
        public Flowable SolveAlternativeSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveAlternativeSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Slot2 grows from empty, and label 1 resumes from the frame that existed before Slot2 was
        /// bound.
        /// </summary>
        public Flowable SolveAlternativeSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame olf = cframe;
            Flowable sexp = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, seg));
            while (exp != Compound.nil)
            {
                if ((object)(sexp = SolveAlternativeConjunction(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return sexp.interleave(new GenericPromise(this, 1, 
                    new object[]
                    {
                        exp,
                        iseg,
                        olf,
                        env,
                        globals
                    }));
                }

                exp = exp.cdr;
                seg.setEnd(exp);
            }

            return SolveAlternativeConjunction(exp, cframe, env, globals);
        }

        /// <summary>
        /// The second keyword here is VirtualKeyword; label 0 then binds the remainder as Slot3.
        /// </summary>
        public Flowable SolveAlternativeConjunction(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil) return MatchAlternativeHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, 
            new object[]
            {
                exp.cdr,
                env,
                globals
            }));
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Slot3 to everything left after the VirtualKeyword element.
        /// </summary>
        public Flowable BindAlternativeSegmentFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindAlternativeSegmentFrameBody(exp, exp, cframe, env, globals);
        }

        public Flowable BindAlternativeSegmentFrameBody(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts a VirtualKeyword element; this keyword appears in no other pattern in this
        /// class.
        /// </summary>
        public Flowable MatchAlternativeHeadFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VirtualKeyword)) != null) return FinishAlternativeHeadFunctor(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the frame through only when nothing follows VirtualKeyword in the accepted
        /// element.
        /// </summary>
        public Flowable FinishAlternativeHeadFunctor(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts the OverrideKeyword element that opens the alternative pattern.
        /// </summary>
        public Flowable MatchAlternativeRestFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OverrideKeyword)) != null) return FinishAlternativeRestFunctor(((Compound)exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same empty-cdr rule as the other Finish methods.
        /// </summary>
        public Flowable FinishAlternativeRestFunctor(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds Slot1 ++ (OverrideKeyword value) consed onto Slot2 ++ Slot3. With Slot1 = (a),
        /// Slot2 = (b), Slot3 = (c) and O as that value, the argument is (a O b c); the
        /// VirtualKeyword element is dropped.
        /// </summary>
        public Flowable RunAlternativeQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PropertyKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.OverrideKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, Compound.nil)))), null, globals);
        }
    }
}
