/*
 * Evaluates this closure by looking up two symbols in the environment, applying the first to a
 * cross of the second with the cons function and nil, and passing the resulting stream to a
 * flatmap step.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Closures4
{
    public partial class RuleClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The flatmap step is built with this closure, env and globals, so it has the same
            // closure, environment and globals as this call; apply receives null as its second
            // argument.
            return env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsNull).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Type).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1894, 1893, this, env, globals));
        }
    }
}
