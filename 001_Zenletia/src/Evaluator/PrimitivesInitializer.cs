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
    /// Binds the map lookup primitive under the name it gives itself, so scripts see it, and the
    /// constants that the rule modules read while they load (the target language vb7, the context
    /// classifications expression-name and type-name), each to itself as the modules bind their own
    /// modes: no module that is loaded binds them.
    /// </summary>
    public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      Zenletia.JLCA.MapPrimitive mapPrimitive = new Zenletia.JLCA.MapPrimitive();
      env.defineVariable(Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(mapPrimitive.ToString()), mapPrimitive).forceAllSolutions();
      foreach (string constant in new string[] { "vb7", "expression-name", "type-name" })
        env.defineVariable(Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(constant), Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(constant)).forceAllSolutions();
    }
  }
}
