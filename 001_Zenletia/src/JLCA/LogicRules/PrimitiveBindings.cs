/*
 * Defines initializeprimitives, which accepts an Environment and, having an empty body, leaves it
 * unchanged.
 */
using System;
namespace Zenletia.JLCA.LogicRules
{
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    public class PrimitiveBindings
    {
        public static void  initializeprimitives(Environment env)
        {
        }
    }
}
