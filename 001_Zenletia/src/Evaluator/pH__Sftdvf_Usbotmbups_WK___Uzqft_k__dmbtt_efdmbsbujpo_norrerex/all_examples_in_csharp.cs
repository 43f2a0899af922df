/*
 * Defines two closure atoms that each select one of four small procedures by an integer id fixed
 * at construction. Their apply first checks the shape of the argument list, which must hold either
 * exactly one element or none. When it fits, apply binds the argument into a fresh frame, adjoins
 * that frame to the closure's environment and runs the chosen body against the result. Those
 * bodies share state only through variables in that environment: some ids overwrite a variable and
 * others just read it back, so a reader returns whatever the most recent writer stored. When the
 * argument list does not fit, both classes follow the same path: an empty stream for the CallX
 * operator symbol, the expression itself if it is a symbol, and an exception otherwise.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex {
    /// <summary>
    /// Id 3 stores an argument into one variable, id 2 into another, and ids 1 and 0 each append an
    /// argument to a list variable. Each id accepts exactly one argument.
    /// </summary>
    public class ListBuildAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// A matching id yields whatever its body returns. A mismatched argument list falls through
        /// to the shared failure handling after the switch. An id outside 0 to 3 matches no case,
        /// so frames and result both stay null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // Every case has the same two steps. The Bind method returns either a one-binding
            // frame or the empty stream, and only a frame leads to the body running on the
            // environment extended with that frame's head.
            switch (closureid)
            {
                case 3:
                    {
                        frames = this.BindItemFrame(args, env, globals);
                        // The empty stream is compared by reference, because each Bind method
                        // returns that exact shared instance to signal a mismatch.
                        bool matched = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (matched)
                        {
                            result = this.StoreItemResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        break;
                    }

                case 2:
                    {
                        frames = this.BindSecondFrame(args, env, globals);
                        bool matched = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (matched)
                        {
                            result = this.StoreSecondResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        break;
                    }

                case 1:
                    {
                        frames = this.BindAccumulatorFrame(args, env, globals);
                        bool matched = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (matched)
                        {
                            result = this.AppendAccumulator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        break;
                    }

                case 0:
                    {
                        frames = this.BindNextFrame(args, env, globals);
                        bool matched = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (matched)
                        {
                            result = this.AppendNextItem(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        break;
                    }

            }
            // This test runs after the switch rather than inside each case, so every id shares one
            // fallback for an argument list it could not bind.
            bool failed = frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (failed)
            {
                // Matching the CallX operator symbol gives the empty stream, which is a no-result
                // value rather than an error.
                bool isCallX = exp == SymbolCatalog.CallXOperatorSymbol;
                if (isCallX)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol in exp is returned unchanged as the result. Any other value, null
                    // included, ends in the exception below.
                    bool isSymbol = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (isSymbol)
                        {
                        result = exp;
                    }
                    else
                    {
                        // A null exp gets a fixed message, since calling ToString on it would fail
                        // first.
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the value bound by BindItemFrame into a second variable. It returns whatever
        /// setVariable returns, not the value that was looked up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreItemResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.IsJspOrServletSymbol, env.lookupVariable(SymbolCatalog.IsItSymbol));
                    }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSecondResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Works like StoreItemResult, but reads the variable that BindSecondFrame binds.
            return env.setVariable(SymbolCatalog.EnclosingInstanceTypeSymbol, env.lookupVariable(SymbolCatalog.TSymbol));
                    }

        /// <summary>
        /// Appends the single argument to the InnerClasses list, so repeated calls grow that list
        /// in call order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendAccumulator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The expression is read from the inside out. Crossing S with consFunc against nil
            // builds a one-element list, for example (s). Crossing the current InnerClasses value
            // with that list through appendFunc joins the two, for example (a b) becomes (a b s).
            // The joined list is then passed as the argument to the Segment value's apply, with a
            // null exp, and whatever comes back is stored as the new InnerClasses.
            return env.setVariable(SymbolCatalog.InnerClassesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassesSymbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(SymbolCatalog.SSymbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
                    }

        /// <summary>
        /// Builds the frame for id 3 by binding the sole element of the argument list to IsIt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This shape test is shared by all four Bind methods. For example, (x) passes, while
            // nil fails on the first comparison and (x y) fails because its cdr is not nil. The
            // nil check comes first so that cdr is never read on the empty list.
            bool isSingle = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (isSingle)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsItSymbol, exp.car));
                return frame;
            }
            // The shared empty-stream instance is the mismatch signal that apply tests for by
            // reference.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the frame for id 2 by binding the sole argument to T.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isSingle = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (isSingle)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TSymbol, exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the frame for id 1 by binding the sole argument to S, the variable that
        /// AppendAccumulator wraps into a one-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAccumulatorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isSingle = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (isSingle)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SSymbol, exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the frame for id 0 by binding the sole argument to Name, the variable that
        /// AppendNextItem reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNextFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isSingle = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (isSingle)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameSymbol, exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Follows the same steps as AppendAccumulator but works on AxVariables. It wraps Name with
        /// consFunc, appends that to the current AxVariables, passes the result through Segment's
        /// apply and stores the outcome back into AxVariables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendNextItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.AxVariablesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.AxVariablesSymbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(SymbolCatalog.NameSymbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
                    }

        /// <summary>
        /// Set once in the constructor, this value selects the switch case that apply runs.
        /// </summary>
        private int closureid;
        public ListBuildAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
    }
    /// <summary>
    /// Ids 2 and 0 each take one argument and write to a variable. Ids 3 and 1 take no arguments
    /// and return the variable that ids 2 and 0 write, respectively.
    /// </summary>
    public class SolutionCollectorAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // Ids 3 and 1 do not call a Bind method. They treat an empty argument list as a match
            // and any other argument list as a mismatch.
            switch (closureid)
            {
                case 3:
                    {
                        bool noArgs = args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        if (noArgs)
                        {
                            // Setting frames to the empty pair frame keeps it different from the
                            // empty stream, so the failure check after the switch does not fire
                            // for a correct call with no arguments.
                            frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            result = this.LookupResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            // Passing any argument to a zero-argument id stores the empty stream
                            // in frames, which routes the call through the shared failure
                            // handling.
                            frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }

                case 2:
                    {
                        frames = this.BindValueFrame(args, env, globals);
                        bool matched = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (matched)
                        {
                            result = this.CollectSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        break;
                    }

                case 1:
                    {
                        bool noArgs = args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        if (noArgs)
                        {
                            frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            result = this.ReadAccumulator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }

                case 0:
                    {
                        frames = this.BindSourceFrame(args, env, globals);
                        bool matched = frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (matched)
                        {
                            result = this.AppendSource(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                        }
                        break;
                    }

            }
            // This fallback repeats the one in ListBuildAtom case for case: CallX gives the empty
            // stream, a symbol returns itself, and anything else throws.
            bool failed = frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (failed)
            {
                bool isCallX = exp == SymbolCatalog.CallXOperatorSymbol;
                if (isCallX)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    bool isSymbol = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (isSymbol)
                        {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the current EmbeddedComments value, which is what id 2 most recently stored
        /// there. A call before any id 2 call gets whatever that variable held to begin with.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EmbeddedCommentsSymbol);
                    }

        /// <summary>
        /// Builds the frame for id 2 by binding the sole argument to Comments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isSingle = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (isSingle)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol, exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The value returned by setVariable has forceAllSolutions called on it and is then
            // discarded. The variable is read again on the next line, so the caller receives the
            // stored value rather than the forced stream.
            env.setVariable(SymbolCatalog.EmbeddedCommentsSymbol, env.lookupVariable(SymbolCatalog.CommentsSymbol)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.EmbeddedCommentsSymbol);
                    }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadAccumulator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns FooterComments as it stands after the most recent AppendSource, which makes
            // it the read side of id 0's accumulation.
            return env.lookupVariable(SymbolCatalog.FooterCommentsSymbol);
        }

        /// <summary>
        /// Builds the frame for id 0. It binds the sole argument to Comments, the same variable
        /// that BindValueFrame uses, so within one call AppendSource reads the value it was just
        /// given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSourceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    bool isSingle = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (isSingle)
				{
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol, exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSource(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Unlike the ListBuildAtom appenders, the argument is combined with nil through
            // appendFunc rather than consFunc before the result is joined onto FooterComments,
            // passed through Segment's apply and stored back.
            return env.setVariable(SymbolCatalog.FooterCommentsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.FooterCommentsSymbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(SymbolCatalog.CommentsSymbol).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
                    }

        /// <summary>
        /// Fixed at construction, this id selects the case that apply runs, one of 0 to 3.
        /// </summary>
        private int closureid;
        public SolutionCollectorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
    }
}
