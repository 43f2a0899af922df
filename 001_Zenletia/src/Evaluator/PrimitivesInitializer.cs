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
    /// constants that the rules compare with (the target languages vb7 and csharp, the context
    /// classifications of a name, the maps' not-map answers, and the marker @, which rule bodies
    /// force and drop), each to itself as the modules bind
    /// their own modes: no module that is loaded binds them, and the loaders read some of them.
    /// Each is bound once: other modules' loaders run this setup again on the same environment,
    /// and a second definition would be a second value of the name.
    /// </summary>
    public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      Zenletia.JLCA.MapPrimitive mapPrimitive = new Zenletia.JLCA.MapPrimitive();
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom mapName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(mapPrimitive.ToString());
      if (!env.isDefined(mapName))
        env.defineVariable(mapName, mapPrimitive).forceAllSolutions();
      foreach (string constant in new string[] { "vb7", "csharp", "expression-name", "type-name", "constructor-name", "ambiguous-name", "method-name", "package-name", "not-map", "internal-not-map", "@" })
      {
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(constant);
        if (!env.isDefined(symbol))
          env.defineVariable(symbol, symbol).forceAllSolutions();
      }
    }
  }
}
