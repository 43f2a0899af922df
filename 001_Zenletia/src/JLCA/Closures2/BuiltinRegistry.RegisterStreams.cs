/*
 * Binds nineteen closure objects into a caller-supplied environment, each under a key taken from
 * EmptyRecord and built from a small integer selector plus the same environment and globals.
 * RegisterStreams makes the bindings in a fixed sequence. For all but the last, it casts the value
 * defineVariable returns to Sexp and calls forceAllSolutions on it at once. The final binding's
 * result is returned as a Flowable and not forced here.
 */
namespace Zenletia.JLCA.Closures2
{
    public partial class BuiltinRegistry : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Every closure receives the same env and globals it is being registered into, so both
        /// must be ready before this runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterStreams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13543, new PairChainAtomB(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13549, new PairChainAtomA(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3552, new PairChainAtomA(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13555, new PairChainAtomA(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3558, new PairChainAtomA(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13563, new PairPathClosureD(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3566, new PairPathClosureD(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13569, new PairPathClosureD(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3572, new PairPathClosureD(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13577, new PairPathClosureC(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3580, new PairPathClosureC(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13583, new PairPathClosureC(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3586, new PairPathClosureC(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13591, new PairPathClosureB(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3594, new PairPathClosureB(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13597, new PairPathClosureB(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.m3600, new PairPathClosureB(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(EmptyRecord.z13605, new PairPathClosureA(0, env, globals)))).forceAllSolutions();
            // Unlike the eighteen bindings above, this result is handed back uncast and unforced,
            // leaving any forcing to the caller.
            return env.defineVariable(EmptyRecord.m3608, new PairPathClosureA(1, env, globals));
        }
    }
}
