/*
 * A type constructor for one-part type expressions, which its match binds to Types. Its execbody
 * forces the store to exist first, with List set to nil and Core set to ProcedureClosure 0. After
 * that it defines Apply as closure 1 and Closure as closures 2 and 3, which run the resolve,
 * select and expand logic.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
    public class UnaryTypeConstructor : TypeConstructor {
      /// <summary>
      /// Building an instance binds TypeNameSymbol in e to it at once.
      /// </summary>
      public UnaryTypeConstructor (Environment e, Globals g) : base(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex.Symbols.KindSymbol)  { env = e; globals = g; type = Symbols.TypeNameSymbol; e.defineVariable(Symbols.TypeNameSymbol, this); }
      public static Flowable RegisterTypeConstructor (SymbolAtom functor, Environment env, Globals globals) {
        env.declareType(Symbols.TypeNameSymbol);
        return env.defineVariable(functor, new UnaryTypeConstructor(env, globals));
      }
      /// <summary>
      /// The store is forced before the other closures are defined, so the env they capture already
      /// holds List and Core.
      /// </summary>
      public override void execbody (Environment env, Globals globals) {
         InitializeStore(env, globals).forceAllSolutions();
         env.defineVariable(Symbols.ApplySymbol, new ProcedureClosure(1, env, globals));
         env.defineVariable(Symbols.ClosureSymbol, new ProcedureClosure(2, env, globals));
         env.defineVariable(Symbols.ClosureSymbol, new ProcedureClosure(3, env, globals));
      }
      public Flowable InitializeStore (Environment env, Globals globals) {
        env.defineVariable(Symbols.ListSymbol, Compound.nil).forceAllSolutions();
        return env.defineVariable(Symbols.CoreSymbol, new ProcedureClosure(0, env, globals));
      }
      /// <summary>
      /// Only a one-element list matches. For example, (int) binds Types to int, and nil or longer
      /// lists give theEmptyStream.
      /// </summary>
      public override Flowable match (Compound exp, Environment env, Globals globals) {
        Frame res =  PairFrame.nil;
          //[ (Types) ]
          if (exp != Compound.nil&&exp.cdr == Compound.nil) {
             res = res.addBinding(new Binding(Symbols.TypesSymbol, exp.car));
            return res;
          } else return KStream.theEmptyStream;
      }
    }
}
