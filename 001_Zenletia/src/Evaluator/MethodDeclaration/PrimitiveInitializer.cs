/*
 * Defines an initializeprimitives method that takes an environment and does nothing with it.
 */
namespace Zenletia.Evaluator.MethodDeclaration 
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    
    
    public class PrimitiveInitializer 
    {
        
        public static void  initializeprimitives(Environment  env) 
        {
        }
    }
}
