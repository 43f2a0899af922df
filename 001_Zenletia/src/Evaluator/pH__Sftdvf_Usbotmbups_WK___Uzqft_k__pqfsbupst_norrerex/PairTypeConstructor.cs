/*
 * A type constructor for two-part type expressions, which its match binds to First and Tail. Its
 * execbody first forces the store to be set up, with List bound to nil and Core bound to
 * PairProcedureClosure 0. Only then does it define Apply as closure 1 and Closure as closures 2
 * and 3, so every closure is created over an env that already holds List.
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
    public class PairTypeConstructor : TypeConstructor {
      /// <summary>
      /// Constructing an instance also binds TypeNameSymbol in e to it, so registration happens as
      /// a side effect of new.
      /// </summary>
      public PairTypeConstructor (Environment e, Globals g) : base(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex.Symbols.KindSymbol)  { env = e; globals = g; type = Symbols.TypeNameSymbol; e.defineVariable(Symbols.TypeNameSymbol, this); }
      /// <summary>
      /// Declares the type name, then binds functor to a fresh constructor, which has bound
      /// TypeNameSymbol as well.
      /// </summary>
      public static Flowable RegisterPairType (SymbolAtom functor, Environment env, Globals globals) {
        env.declareType(Symbols.TypeNameSymbol);
        return env.defineVariable(functor, new PairTypeConstructor(env, globals));
      }
      public override void execbody (Environment env, Globals globals) {
         // forceAllSolutions makes the store definitions take effect before the closures that read
         // List are defined.
         InitializePairStore(env, globals).forceAllSolutions();
         env.defineVariable(Symbols.ApplySymbol, new PairProcedureClosure(1, env, globals));
         env.defineVariable(Symbols.ClosureSymbol, new PairProcedureClosure(2, env, globals));
         env.defineVariable(Symbols.ClosureSymbol, new PairProcedureClosure(3, env, globals));
      }
      public Flowable InitializePairStore (Environment env, Globals globals) {
        env.defineVariable(Symbols.ListSymbol, Compound.nil).forceAllSolutions();
        return env.defineVariable(Symbols.CoreSymbol, new PairProcedureClosure(0, env, globals));
      }
      /// <summary>
      /// Only lists of length 2 match. For example, (int string) binds First to int and Tail to
      /// string; any other length returns theEmptyStream.
      /// </summary>
      public override Flowable match (Compound exp, Environment env, Globals globals) {
        Frame frame =  PairFrame.nil;
          //[ (Types) types ]
          if(exp.Length() == 2) {
             frame = frame.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
            exp = exp.cdr;
             frame = frame.addBinding(new Binding(Symbols.TailSymbol, exp.car));
            exp = exp.cdr;
            return frame;
          } else return KStream.theEmptyStream;
      }
    }
}
