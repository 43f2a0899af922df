/*
 * Sets up an interpreter environment: primitives are installed first, then six loading phases run
 * in fixed order against the same environment and globals, each drained with forceAllSolutions
 * before the next.
 */
namespace Zenletia.JLCA.Closures2
{
    using utils = Zenletia.Kablok.Runtime.utils;

    public partial class BuiltinRegistry : utils.FileBase
    {
        public int initialize(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Closures2.PrimitiveInstaller.initializeprimitives(env);
            this.LoadAll(env, globals).forceAllSolutions();
            // Constant result; no failure is reported here.
            return 1;
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadAll(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                DefineVariables(env, globals).forceAllSolutions();
                DefineRules(env, globals).forceAllSolutions();
                RegisterBuiltins(env, globals).forceAllSolutions();
                LoadDefinitions(env, globals).forceAllSolutions();
                RegisterStreams(env, globals).forceAllSolutions();
                // Unlike the earlier phases, this one is returned undrained, so callers such as
                // initialize must drain it.
                return InitializeRules(env, globals);
            }
        }
    }

}
