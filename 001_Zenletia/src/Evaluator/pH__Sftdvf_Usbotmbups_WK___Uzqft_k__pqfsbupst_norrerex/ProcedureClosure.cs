/*
 * Handles a single Types binding with the same id-based dispatch as the pair closure. Id 0
 * flat-maps over List through ifmethod labels 2048 and 2047. Ids 2 and 3 match a language argument
 * and return the Union of Expand(Types). Id 1 resolves Types and branches on the result. A functor
 * form with nothing after it runs Default. Otherwise the resolved value is bound as Expression,
 * and the results of Select over Types go through labels 2050 and 2049, where Types is combined
 * with TypeConstant and resolved again.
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
    public class ProcedureClosure : ClosureAtom {
      /// <summary>
      /// Label 2049 returns Expression, and label 2050 returns Resolve(Combine(Types,
      /// TypeConstant)). Labels 2047 and 2048 read List and reset it to the no-argument result of
      /// Apply. Any other label gives null.
      /// </summary>
      public override Flowable ifmethod (int label, Environment env, Globals globals) {
          Flowable res = null;
      switch(label) {
        case 2049:
           res = env.lookupVariable(Symbols.ExpressionSymbol);
        break;
        case 2050:
           res = env.lookupVariable(Symbols.ResolveSymbol).apply(env.lookupVariable(Symbols.CombineSymbol).apply(env.lookupVariable(Symbols.TypesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,ConstantPool.TypeConstant.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        break;
        case 2047:
           res = env.lookupVariable(Symbols.ListSymbol);
        break;
        case 2048:
           res = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
        break;
      }
        return res;
      }
      /// <summary>
      /// Succeeds only for a one-element list and returns an empty frame; nil and longer lists give
      /// theEmptyStream.
      /// </summary>
      public Flowable MatchSingleArgument (Compound exp, SymbolAtom language, Environment env, Globals globals) {
        Frame cframe =  PairFrame.nil;
          if (exp != Compound.nil&&exp.cdr == Compound.nil) {
              // Accepts the language (csharp for closure 2, vb7 for closure 3) either bare or as the expression inside a typed
              // expression; anything else fails the match.
              if(!exp.car.equalp(language)) if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language)) return KStream.theEmptyStream;
            return cframe;
          } else return KStream.theEmptyStream;
      }
      public Flowable ExpandSingle (Environment env, Globals globals) {
         // Union receives a one-element list holding Expand(Types).
         return  env.lookupVariable(Symbols.UnionSymbol).apply(env.lookupVariable(Symbols.ExpandSymbol).apply(env.lookupVariable(Symbols.TypesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
      }
      public Flowable EvaluateBody (Environment env, Globals globals) { return this.EvaluateClause(env, globals); }
      public Flowable EvaluateClause (Environment env, Globals globals) {
         // getHead keeps only the first result of Resolve, so later solutions are ignored.
         Sexp types = env.lookupVariable(Symbols.ResolveSymbol).apply(env.lookupVariable(Symbols.TypesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
          Flowable frame = null;
        Frame newFramePair =  PairFrame.nil;
        // The functor check runs first. A matching form with no arguments after the functor takes
        // the Default branch before Expression is ever bound.
        if((frame = MatchFunctorCdr(types, newFramePair, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)frame.getHead());
           return env.lookupVariable(Symbols.DefaultSymbol).apply(Compound.nil, null, globals);
        } else if((frame = BindExpression(types, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)frame.getHead());
           // Select's results are flat-mapped through labels 2050 and 2049, with the env that
           // holds Expression.
           return env.lookupVariable(Symbols.SelectSymbol).apply(env.lookupVariable(Symbols.TypesSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new ifinternalfunction(2050, 2049, (Ifable)this, env, globals));
        } else return Globals.FALSE;
      }
      public Flowable BindExpression (Sexp expr, Frame cframe, Environment env, Globals globals) {
          cframe = cframe.addBinding(new Binding(Symbols.ExpressionSymbol, expr));
        return cframe;
      }
      /// <summary>
      /// A null result from wfeFunctorCheckExpression fails the match. Otherwise the cdr goes on to
      /// FinishMatch.
      /// </summary>
      public Flowable MatchFunctorCdr (Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunctorSymbol))!=null)  return FinishMatch(((Compound)exp).cdr, cframe, env, globals);
        else return KStream.theEmptyStream;
      }
      /// <summary>
      /// Accepts only when nothing follows the functor, returning cframe unchanged.
      /// </summary>
      public Flowable FinishMatch (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp == Compound.nil)  return cframe;
        else return KStream.theEmptyStream;
      }
      public Flowable ExpandVariables (Environment env, Globals globals) {
         // Flat-maps the result of FlatMap(List) through ifmethod labels 2048 and 2047.
         return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new ifinternalfunction(2048, 2047, (Ifable)this, env, globals));
      }
      private int closureid = 0;
      public ProcedureClosure(int cid, Environment env, Globals globals) : base(env)  { closureid = cid; }
      /// <summary>
      /// Case 3 has no body of its own and falls into case 2, so both share one match and differ
      /// only in the language symbol.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable res = null;
        Flowable frame = null;
        switch( closureid) {
          case 3:
          // 3 is the vb7 trans: the same %-form, as the module's other operators give.
          case 2:
             frame = this.MatchSingleArgument(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
             if(frame != KStream.theEmptyStream)  res = ExpandSingle(env.adjoin((Frame)frame.getHead()), globals);
          break;
          case 1:
             if(args == Compound.nil) {
                frame =  PairFrame.nil;
                res = EvaluateBody(env.adjoin((Frame)frame.getHead()), globals);
             } else frame = KStream.theEmptyStream;
          break;
          case 0:
             if(args == Compound.nil) {
                frame =  PairFrame.nil;
                res = ExpandVariables(env.adjoin((Frame)frame.getHead()), globals);
             } else frame = KStream.theEmptyStream;
          break;
        }
        // On a mismatch, EmptyMarkSymbol gives the empty stream, a SymbolAtom is returned as it
        // stands, and any other exp raises UnknownErrorException.
        if(frame == KStream.theEmptyStream) if(exp == Symbols.EmptyMarkSymbol)  res= KStream.theEmptyStream;else if(exp is SymbolAtom) res= exp;else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        return res;
      }
    }
}
