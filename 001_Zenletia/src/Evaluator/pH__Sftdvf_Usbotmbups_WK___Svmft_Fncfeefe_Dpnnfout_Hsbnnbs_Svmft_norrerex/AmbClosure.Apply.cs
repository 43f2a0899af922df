/*
 * Applies one of four rule clauses chosen by an integer id. The clause's matcher turns the
 * arguments into a stream of binding frames, and the clause body then runs in the closure's
 * environment extended with a frame. The exp argument decides the mode: the AllSolutions marker
 * asks for every match, flat-mapping the body over all frames, while any other value uses only the
 * first frame. When matching yields the empty stream, exp also picks the fallback result.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
    
    
    /// <summary>
    /// Closure that evaluates one of the rule clauses selected by its closure id.
    /// </summary>
    public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the switch case in apply, and so which matcher and body pair this instance runs;
        /// ids 0 to 3 have a case there.
        /// </summary>
        private int closureid = 0;
        public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                        :
                base(env)
        {
            // Stores the clause id; env goes to the base closure, and apply later extends it with
            // match frames.
            closureid = cid;
        }
        
        /// <summary>
        /// Evaluates the closure with the specified arguments.
        /// </summary>
        /// <returns>A Kablok.Runtime.evaluator.streams.Flowable.</returns>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iter = null;
            // Every case follows the same pattern; only the matcher, the body method and the
            // internal function number differ.
            switch (closureid)
            {
                case 3  :
                    // The matcher yields a stream of frames; theEmptyStream means no match and is
                    // compared by reference.
                    iter = Evaluate(args, env, globals);
                    if ((iter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Any exp other than the AllSolutions marker wants one result, so only the
                        // head frame is used and the rest of the stream is not read here.
                        if ((exp != Symbols.AllSolutions))
                        {
                            // The body runs in the closure's environment extended with the first
                            // matched frame.
                            result = BuildExpansion(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(iter.getHead()))), globals);
                        }
                        else
                        {
                            // In all-solutions mode the numbered internal function, given globals
                            // as its captured argument, runs the body for each frame, and the
                            // results are joined into one stream.
                            result = iter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 59, new object[] { globals }));
                        }
                    }
                    break;
                case 2  :
                    iter = StartSequenceMatch(args, env, globals);
                    if ((iter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != Symbols.AllSolutions))
                        {
                            result = EvaluateClauseTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(iter.getHead()))), globals);
                        }
                        else
                        {
                            result = iter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 49, new object[] { globals }));
                        }
                    }
                    break;
                case 1  :
                    iter = ResolveClauseOne(args, env, globals);
                    if ((iter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != Symbols.AllSolutions))
                        {
                            result = CombineAmbResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(iter.getHead()))), globals);
                        }
                        else
                        {
                            result = iter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] { globals }));
                        }
                    }
                    break;
                case 0  :
                    iter = MatchFromStart(args, env, globals);
                    if ((iter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != Symbols.AllSolutions))
                        {
                            result = ExpandQuasiquote(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(iter.getHead()))), globals);
                        }
                        else
                        {
                            result = iter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Runs after whichever case ran, so a failed match is handled once for all clauses.
            if ((iter == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // With AllSolutions, no match means no results, so an empty stream is returned
                // instead of an error.
                if ((exp == Symbols.AllSolutions))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // In single-result mode a symbol exp is returned unchanged as the fallback
                    // value.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp is an error; a null exp gives the fixed message, otherwise
                        // the message is exp's text.
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( ((exp == null) ? "Out of the language" : exp.ToString()) );
                    }
                }
            }
            // After a match this is the body's result for the head frame, or the flattened stream
            // in all-solutions mode.
            return result;
        }
    }
}
