/*
 * Builds this module's start-up bindings in an evaluator environment. initialize loads the
 * primitives and defines top-level names bound to DisjunctionClosure, RelationClosure, FormClosure
 * and QueryClosure instances. It then runs an Installer and binds one more name to the environment
 * that BuildGlobalFrame returns. BuildGlobalFrame adjoins an empty frame and fills it with further
 * closures, so those names sit one level inside the outer environment. Every closure receives the
 * shared globals object and the environment it is defined in, so the order of definitions decides
 * which environment each closure captures.
 */
using System;
using System.IO.Compression;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
  /// <summary>
  /// Declares no fields, so all state passes in through the env and globals arguments of each call.
  /// </summary>
  public class Bootstrap2: Zenletia.Kablok.Runtime.utils.FileBase
  {
    /// <summary>
    /// Each statement casts its result to Sexp and calls forceAllSolutions on it before the next
    /// statement runs. That covers every defineVariable result, the Installer and the nil compound.
    /// Within each closure family the instances differ only by the leading integer, 0 to 3 (0 and 1
    /// for QueryClosure here), and all share this env and globals.
    /// </summary>
    public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Primitives are installed before any closure is constructed, so every closure below is
      // built on an env that already holds them. The Installer runs after the fourteen closure
      // definitions and before BuildGlobalFrame, and its result is bound to no name.
      Primitives.initializeprimitives(env);
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43552, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DisjunctionClosure(0, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43576, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DisjunctionClosure(1, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.z143593, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DisjunctionClosure(2, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43610, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DisjunctionClosure(3, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.z143629, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(0, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43646, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(1, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.z143663, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(2, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43680, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(3, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.z143699, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FormClosure(0, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43716, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FormClosure(1, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.z143733, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FormClosure(2, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43750, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FormClosure(3, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.z143769, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43786, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(1, env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Installer(env, globals)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.m43812, BuildGlobalFrame(env, globals))).forceAllSolutions();
      // Reached only when every step above finishes without an exception; no other value is ever
      // returned.
      return 1;
    }
    /// <summary>
    /// Builds a nested environment and returns it, typed as Flowable, to initialize, which binds it
    /// to a name in the outer environment. Unlike initialize, no definition here has
    /// forceAllSolutions called on its result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGlobalFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Reassigns only the local parameter, so the caller's reference is unchanged. Every
      // defineVariable below targets the adjoined environment, and every closure below is
      // constructed with it.
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
      // The common pattern here defines a name with the symbol itself as its value and then
      // defines it again with a closure. The closure is constructed from env after the first
      // definition has been made on it. Which of the two values a lookup finds depends on
      // defineVariable's handling of a repeated name.
      env.defineVariable(Symbols.m43814, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.m43814);
      env.defineVariable(Symbols.m43814, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(2, env, globals));
      // No symbol-valued definition precedes this closure, unlike most names in this method.
      env.defineVariable(Symbols.m43828, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(3, env, globals));
      env.defineVariable(Symbols.m43862, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.m43862);
      env.defineVariable(Symbols.m43862, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ComprehensionClosure(0, env, globals));
      env.defineVariable(Symbols.z143879, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z143879);
      env.defineVariable(Symbols.z143879, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ComprehensionClosure(1, env, globals));
      env.defineVariable(Symbols.z143887, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z143887);
      env.defineVariable(Symbols.z143887, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ComprehensionClosure(2, env, globals));
      env.defineVariable(Symbols.m43920, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.m43920);
      env.defineVariable(Symbols.m43920, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ComprehensionClosure(3, env, globals));
      env.defineVariable(Symbols.z143931, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z143931);
      env.defineVariable(Symbols.z143931, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0, env, globals));
      env.defineVariable(Symbols.m43942, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.m43942);
      env.defineVariable(Symbols.m43942, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1, env, globals));
      // Defined directly with its closure, with no symbol-valued definition first.
      env.defineVariable(Symbols.z143961, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2, env, globals));
      env.defineVariable(Symbols.z143981, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z143981);
      env.defineVariable(Symbols.z143981, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(3, env, globals));
      env.defineVariable(Symbols.z144001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z144001);
      // This name receives three definitions in a row: the symbol, then ExpressionClosure 0, then
      // ExpressionClosure 1.
      env.defineVariable(Symbols.z144001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(0, env, globals));
      env.defineVariable(Symbols.z144001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(1, env, globals));
      env.defineVariable(Symbols.z144015, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z144015);
      // From here through the QueryClosure2 lines, the same two names receive many definitions in
      // turn. The first name takes the even indices of each family and the second takes the odd
      // ones. Reordering these lines changes which closure was defined last for each name.
      env.defineVariable(Symbols.z144015, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(2, env, globals));
      env.defineVariable(Symbols.m44060, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.m44060);
      env.defineVariable(Symbols.m44060, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(3, env, globals));
      env.defineVariable(Symbols.z144079, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z144079);
      // ClosureDispatchAtom 0 and 1 get their own names, each with a symbol-valued definition
      // first. Indices 2 and 3 go to the two shared names above.
      env.defineVariable(Symbols.z144079, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureDispatchAtom(0, env, globals));
      env.defineVariable(Symbols.z144081, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z144081);
      env.defineVariable(Symbols.z144081, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureDispatchAtom(1, env, globals));
      env.defineVariable(Symbols.z144015, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureDispatchAtom(2, env, globals));
      env.defineVariable(Symbols.m44060, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureDispatchAtom(3, env, globals));
      // All four AmbClosure instances are defined onto the two shared names, alternating between
      // them, and none gets a name of its own.
      env.defineVariable(Symbols.z144015, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(0, env, globals));
      env.defineVariable(Symbols.m44060, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(1, env, globals));
      env.defineVariable(Symbols.z144015, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(2, env, globals));
      env.defineVariable(Symbols.m44060, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(3, env, globals));
      // QueryClosure2 0 and 1 continue the alternation on the shared names. Indices 2 and 3 each
      // get a new name, preceded by its symbol-valued definition.
      env.defineVariable(Symbols.z144015, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(0, env, globals));
      env.defineVariable(Symbols.m44060, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(1, env, globals));
      // These later names follow the symbol-then-closure pattern. Their closures are constructed
      // from an env that already holds every definition made above.
      env.defineVariable(Symbols.z144543, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z144543);
      env.defineVariable(Symbols.z144543, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(2, env, globals));
      env.defineVariable(Symbols.m44226, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.m44226);
      env.defineVariable(Symbols.m44226, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(3, env, globals));
      env.defineVariable(Symbols.z144945, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z144945);
      // JoinClosure 0 is defined before JoinClosure 1, so its env already holds the first join
      // name but not the second.
      env.defineVariable(Symbols.z144945, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(0, env, globals));
      env.defineVariable(Symbols.z144795, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.z144795);
      env.defineVariable(Symbols.z144795, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(1, env, globals));
      // Returns the adjoined environment rather than the original one. Bindings made above live
      // only in that inner environment.
      return env;
    }
  }
}
