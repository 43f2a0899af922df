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
    /// Registers nothing, so the environment passed in comes back exactly as it was given;
    /// primitives must be bound elsewhere for scripts to see them.
    /// </summary>
    public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
    }
  }
}
