/*
 * Prepares an evaluation environment in two steps. It installs the primitives first, then binds
 * symbols to PatchStatementsClosure objects that share the same environment and globals, each
 * built with its own numeric argument.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.JLCA.Sexpressions
{
	public class PrimitivesModule : Zenletia.Kablok.Runtime.utils.FileBase
	{
        public int initialize(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            PrimitivesInitializer.initializeprimitives(env);
            ((Sexp) env.defineVariable(SymbolNames.MapsAddPreStats, new PatchStatementsClosure(0, env, globals)
            )).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolNames.MapsPatchControlSymbol, new PatchStatementsClosure(1, env, globals)
            )).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolNames.MapsPatchControlSymbol, new PatchStatementsClosure(2, env, globals)
            )).forceAllSolutions();
            return 1;
        }
	}
}
