/*
 * Gives a static initializeprimitives entry point that takes an Environment; its body is empty, so
 * calling it leaves env unchanged.
 */
namespace Zenletia.Evaluator.OperatorRules
{
    using evaluator = Zenletia.Kablok.Runtime.evaluator;
    using environments = Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    public class PrimitiveInitializer
    {
        public static void  initializeprimitives(Environment env)
        {
        }
    }
}
