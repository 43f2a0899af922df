/*
 * Defines a stateless class whose only constructor does nothing.
 */
namespace Zenletia.Evaluator.OperatorRules
{
    public class EmptyContext
    {
        public EmptyContext()
        {
        }
    }
}
