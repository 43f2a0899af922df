/*
 * A closure whose behaviour is fixed at construction by closureid, which apply switches on. Id 0
 * runs FlatMap over the List variable, id 1 applies Pair to First and Tail, and ids 2 and 3 accept
 * one language argument and then take the Union of the expansions of First and Tail.
 * MapVariableValues reaches back into ifmethod through an ifinternalfunction with labels 2046 and
 * 2045. When the arguments do not fit the chosen case, apply falls back on the exp argument
 * instead of running a body.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
    public class PairProcedureClosure : ClosureAtom {
      /// <summary>
      /// Label 2045 reads the current List value, and label 2046 stores into List whatever Apply
      /// returns when called with no arguments. These are the only labels MapVariableValues passes
      /// in; any other label returns null.
      /// </summary>
      public override Flowable ifmethod (int label, Environment env, Globals globals) {
          Flowable res = null;
      switch(label) {
        case 2045:
           res = env.lookupVariable(Symbols.ListSymbol);
        break;
        case 2046:
           res = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil,null,globals));
        break;
      }
        return res;
      }
      /// <summary>
      /// Only a list of exactly one element can succeed, so nil and longer lists give
      /// theEmptyStream. On success the result is an empty PairFrame: the match checks the argument
      /// but binds nothing.
      /// </summary>
      public Flowable MatchEmptyTail (Compound exp, SymbolAtom language, Environment env, Globals globals) {
        Frame frame =  PairFrame.nil;
          if(exp != Compound.nil &&exp.cdr == Compound.nil) {
              // Accepts the language (csharp for closure 2, vb7 for closure 3) bare or wrapped in a typed expression.
              if(!exp.car.equalp(language)) if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language)) return KStream.theEmptyStream;
            return frame;
          } else return KStream.theEmptyStream;
      }
      /// <summary>
      /// Each cross with consFunc and nil wraps a value into a one-element argument list. With
      /// First bound to a and Tail bound to b, the call is Union(Expand(a), Expand(b)), where the
      /// two Expand results are consed into Union's argument list.
      /// </summary>
      public Flowable ExpandPairs (Environment env, Globals globals) {
         return env.lookupVariable(Symbols.UnionSymbol).apply(env.lookupVariable(Symbols.ExpandSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.ExpandSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
      }
      /// <summary>
      /// Builds the two-element list (First Tail) and passes it to Pair.
      /// </summary>
      public Flowable CombinePairs (Environment env, Globals globals) {
         return env.lookupVariable(Symbols.PairSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.TailSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
      }
      /// <summary>
      /// Applies FlatMap to (List), then runs each result through ifmethod labels 2046 and 2045
      /// with this environment.
      /// </summary>
      public Flowable MapVariableValues (Environment env, Globals globals) {
         return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new ifinternalfunction(2046, 2045, (Ifable)this, env, globals));
      }
      /// <summary>
      /// Set once by the constructor and read only by apply to choose a case.
      /// </summary>
      private int closureid = 0;
      public PairProcedureClosure(int cid, Environment env, Globals globals) : base(env)  { closureid = cid; }
      /// <summary>
      /// Each matching case adjoins an empty frame to env and evaluates a body; each mismatching
      /// case sets frame to theEmptyStream. An id outside 0 to 3 leaves both frame and res null, so
      /// the call returns null.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable res = null;
       
        Flowable frame = null;
        switch( closureid) {
          case 3:
          // 3 is the vb7 trans: the same %-form, as the module's other operators give.
          case 2:
             {
                // Closure 2 requires the argument to equal m18678, and closure 3 requires Vb7.
                frame = MatchEmptyTail(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
                if(frame != KStream.theEmptyStream) res= ExpandPairs(env.adjoin((Frame)frame.getHead()),globals);
             }
             break;
          case 1:
             if(args == Compound.nil) {
                frame =  PairFrame.nil;
                res = CombinePairs(env.adjoin((Frame)frame.getHead()),globals);
             } else frame = KStream.theEmptyStream;
             break;
          case 0:
             if(args == Compound.nil) {
                frame =  PairFrame.nil;
                res = MapVariableValues(env.adjoin((Frame)frame.getHead()),globals);
             } else frame = KStream.theEmptyStream;
             break;
        }
        // On a mismatch, EmptyMarkSymbol turns into the empty stream, any other SymbolAtom is
        // returned unchanged, and anything else throws. A null exp throws with the message "Out of
        // the language".
        if(frame == KStream.theEmptyStream) if(exp == Symbols.EmptyMarkSymbol)  res= KStream.theEmptyStream;else if(exp is SymbolAtom) res= exp;else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        return res;
      }
    }
}
