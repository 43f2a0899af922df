/*
 * Applies a closure to call arguments. The closureid picks one of four argument matchers and a
 * body routine to go with it. A matcher returns a stream of binding frames, or the shared empty
 * stream when the arguments don't fit. On a fit there are two modes. Normally only the first frame
 * is adjoined to the captured env and the body runs once. When exp is the CallX operator symbol,
 * the body is applied to every frame through flatmap. When nothing matches, the result depends on
 * what exp is.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Here exp acts as a mode flag: the CallX operator symbol asks for all matches, and
        /// another symbol is handed back when matching fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // No case assigns this when closureid is not 0 to 3, so it stays null in that case.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            switch (this.closureid)
            {
                case 3:
                    // Every case has the same shape; only the matcher, the single-run body routine
                    // and the number given to GenericInternalFunction differ.
                    bindings = MatchActionArguments(args, this.env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // For a single run, getHead takes the first frame, casts it to Frame and
                        // layers it onto env; any later frames are ignored.
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            result = Evaluate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[] { globals }));
                    }
                    break;
                case 2:
                    bindings = MatchSequenceArguments(args, this.env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            result = RunAllSolutions(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] { globals }));
                    }
                    break;
                case 1:
                    bindings = BindFirstArgument(args, this.env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            result = Solve(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] { globals }));
                    }
                    break;
                case 0:
                    bindings = BindSingleArgument(args, this.env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperatorSymbol)
                            result = ExecuteQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { globals }));
                    }
                    break;
            }

            // The failure handling sits after the switch so that all four cases share it.
            if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // In all-matches mode, a failed match yields an empty stream rather than an error.
                if (exp == SymbolAtoms.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }

            return result;
        }
    }
}
