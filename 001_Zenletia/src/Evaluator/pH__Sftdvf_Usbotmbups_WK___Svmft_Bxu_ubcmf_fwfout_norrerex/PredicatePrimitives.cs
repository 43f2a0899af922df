using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using KnownSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex.KnownSymbols;

/// <summary>
/// Closures 0 to 2, the last definitions PrimitiveLoader makes (named by it in the global
/// namespace). Their patterns are not known, so each id answers like a sibling closure whose
/// pattern did not match: no solution under CallXOperator, so the other clauses of the same name
/// are tried.
/// </summary>
public class PredicatePrimitives : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    private int closureid = 0;
    public PredicatePrimitives(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
    {
        this.closureid = cid;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        if (exp == KnownSymbols.CallXOperator)
            return KStream.theEmptyStream;
        if (exp is SymbolAtom)
            return exp;
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
    }
}
