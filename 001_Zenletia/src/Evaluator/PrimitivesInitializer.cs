namespace Zenletia.Evaluator
{
  using System;
  using Zenletia.Kablok.Runtime.evaluator.environments;

  /// <summary>
  /// Entry point through which the rule scripts' primitive setup is run against an evaluator
  /// environment.
  /// </summary>
  public class PrimitivesInitializer
  {
    /// <summary>
    /// Binds the map lookup primitive under the name it gives itself, so scripts see it.
    /// </summary>
    public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      Zenletia.JLCA.MapPrimitive mapPrimitive = new Zenletia.JLCA.MapPrimitive();
      env.defineVariable(Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(mapPrimitive.ToString()), mapPrimitive).forceAllSolutions();
    }
  }
}
