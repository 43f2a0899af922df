using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia
{namespace Evaluator
{
namespace MapFunctionMethod
{
/// <summary>Initializator encapsulated class
/// </summary>
public class PrimitiveInitializer {
/// <summary>Initializator function
/// </summary>
public static void  initializeprimitives(Environment env){
}
}
}}}
