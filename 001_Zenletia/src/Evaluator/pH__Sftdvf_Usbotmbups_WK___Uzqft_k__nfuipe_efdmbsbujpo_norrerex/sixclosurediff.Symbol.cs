/*
 * Implements a closure class whose single type serves four bodies, chosen by an integer id. Each
 * body takes a fixed number of arguments and runs in the captured environment extended by a new
 * frame of parameter bindings. Id 0 combines LocalClasses with its argument and stores the result
 * back. Id 3 takes no arguments and adds One to LocalVarsCount. Id 1 defines Find as an id 2
 * closure over the frame holding a name, then calls it on LocalClasses; the id 2 body walks a list
 * through ifmethod's numbered branch labels and returns the first entry whose head equals that
 * name, or nil.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects which body apply runs; only the values 0 to 3 have a case in the switch.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// Stores the body id; env goes to the base class and becomes this.env, the scope every
        /// body extends with its new frame.
        /// </summary>
        public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Binds args for the chosen body, and only when binding succeeds evaluates that body in
        /// this.env adjoined with the new frame. The exp parameter is read only on the failure
        /// path.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame = null;
            switch (closureid)
            {
                // Find's body: binds the one argument as ListSymbol and searches it for the bound
                // name.
                case 2:
                    newFrame = BindFirstArgument(args, this.env, globals);
                    if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = FindMatches(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);

                    break;
                // Zero-argument body: an empty argument list gets PairFrame.nil as its frame,
                // while any argument makes newFrame the empty stream so the failure path below
                // runs.
                case 3:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = AssertFact(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);
                    }
                    else
                        newFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    break;
                // Binds the name to look up, then defines and runs Find.
                case 1:
                    newFrame = BindHead(args, this.env, globals);
                    if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = CollectSolutions(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);

                    break;
                // Binds one value as Data and records it in LocalClasses.
                case 0:
                    newFrame = BindSecondArgument(args, this.env, globals);
                    if (newFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = RecordBinding(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);

                    break;
            }

            // Reached when the argument count did not fit. Example: id 1 called with (a b) gives
            // theEmptyStream here; if exp is CallXOperator the call yields the empty stream, if
            // exp is any other symbol atom that symbol is returned unchanged, and otherwise an
            // UnknownErrorException carries exp's text, or "Out of the language" when exp is null.
            if (newFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == TranslationSymbols.CallXOperator)
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    return exp;
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            else
                return result;
        }

        /// <summary>
        /// Runs the branch bodies of the Find search, addressed by label. FindMatches and the
        /// branches pass label pairs to ifinternalfunction, used here as the branch for a true test
        /// followed by the branch for a false test. A label not listed returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Paired with 920 in label 921, where the value tested is the constant TRUE.
                case 919:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                // Recursive step: calls Find on the rest of ListSymbol; the lookup of Find reaches
                // the definition made in CollectSolutions.
                case 920:
                    result = env.lookupVariable(TranslationSymbols.Find).apply(
                        env.lookupVariable(TranslationSymbols.SegmentRest).apply(
                            env.lookupVariable(TranslationSymbols.ListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        null, globals);
                    break;
                // Head did not match: tests the constant TRUE so that control moves on to 920 and
                // the search continues.
                case 921:
                    result = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(920, 919, this, env, globals));
                    break;
                // Match found: yields the whole first entry of the list, not only its head.
                case 922:
                    result = env.lookupVariable(TranslationSymbols.SegmentFirst).apply(
                        env.lookupVariable(TranslationSymbols.ListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        null, globals);
                    break;
                // List not empty: compares the head of the first entry with NameSymbol. Example:
                // with ListSymbol ((a 1) (b 2)) and NameSymbol b, the first pass compares a and
                // fails, recurses on ((b 2)), and returns (b 2).
                case 923:
                    result = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(
                        env.lookupVariable(TranslationSymbols.SegmentFirst).apply(
                            env.lookupVariable(TranslationSymbols.SegmentFirst).apply(
                                env.lookupVariable(TranslationSymbols.ListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                env.lookupVariable(TranslationSymbols.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(922, 921, this, env, globals));
                    break;
                // List exhausted without a match: the search result is nil.
                case 924:
                    result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Accepts exactly one argument: a non-nil list whose cdr is nil binds its car to
        /// NameSymbol in a fresh frame. An empty list, or two or more arguments, returns
        /// theEmptyStream, which apply treats as failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Defines Find in the frame holding NameSymbol, so the id 2 closure captures that env and
        /// sees the name while it recurses. forceAllSolutions is run on the definition's result
        /// before the call. Find is then applied to a one-element argument list holding
        /// LocalClasses, and its match or nil is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSolutions (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TranslationSymbols.Find, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RelationClosure(2, env, globals))).forceAllSolutions();
            return env.lookupVariable(TranslationSymbols.Find).apply(env.lookupVariable(TranslationSymbols.LocalClasses).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }


        /// <summary>
        /// Same one-argument check as BindHead, binding the list to search as ListSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Starts the search: tests ListSymbol with IsEmptySegment and continues at label 924 for
        /// an empty list or at 923 otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindMatches (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TranslationSymbols.IsEmptySegment).apply(env.lookupVariable(TranslationSymbols.ListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(924, 923, this, env, globals));
        }

        /// <summary>
        /// Adds One to LocalVarsCount through Plus and writes the sum back with setVariable, unlike
        /// the defineVariable used for Find; the result of setVariable is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFact(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(TranslationSymbols.LocalVarsCount, env.lookupVariable(TranslationSymbols.Plus).apply(env.lookupVariable(TranslationSymbols.LocalVarsCount).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SharedAtoms.One).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }

        /// <summary>
        /// Same one-argument check as BindHead, binding the value as Data.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Data, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Joins LocalClasses with a one-element list of Data through appendFunc, passes that to
        /// Segment, and stores the result back into LocalClasses with setVariable, returning what
        /// setVariable returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RecordBinding (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(TranslationSymbols.LocalClasses, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.LocalClasses).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.Data).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }


    }
}
