/*
 * Provides three cached lookups on the current handle (from-user check, path and parent) as a
 * closure whose constructor id selects the rule that apply runs. Every id accepts only an empty
 * argument list. Ids 0, 2 and 4 build a new QueryClosure with id 1, 3 or 5 over the current
 * environment and apply it. The odd ids copy a stored variable into Temp and test it with
 * NullPredicate. On null they compute the value from GetHandle and store it; otherwise they return
 * Temp.
 */
namespace Zenletia.JLCA.LogicRules { using System.Collections;
using System.Collections.Generic;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

    
    public class  QueryClosure  : ClosureAtom  {
        /// <summary>
        /// Holds the branch bodies for the null tests in the three Run methods, with labels paired
        /// as 1686/1685, 1684/1683 and 1682/1681. The even label computes and stores a value, and
        /// the odd one returns the cached Temp. Any other label returns null.
        /// </summary>
        public override Flowable  ifmethod  ( int  label ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            Flowable  result = ( Flowable ) null ;
            switch ( label ) {
                case 1685:
                     result  =   ((Environment)env).lookupVariable(((Variable)SymbolCatalog.Temp));          break;
                case 1686:
                     // Calls GetHandle with no arguments, wraps its result in a one-element list
                     // and passes it to StIsFromUser; the result is stored in FromUserPredicate
                     // for later calls.
                     result  =   ((Environment)env).setVariable(((Variable)SymbolCatalog.FromUserPredicate), ((Flowable)((Environment)env).lookupVariable(((Variable)SymbolCatalog.StIsFromUser))).apply(((Environment)env).lookupVariable(((Variable)SymbolCatalog.GetHandle)).apply(((Compound)Compound.nil), null, globals).cross(((ConsFunction)Compound.consFunc), Compound.nil), null, globals));          break;
                case 1683:
                     result  =   ((Environment)env).lookupVariable(((Variable)SymbolCatalog.Temp));          break;
                case 1684:
                     // Has the same shape as label 1686, but stores the result of StGetPath in
                     // Path.
                     result  =   ((Environment)env).setVariable(((Variable)SymbolCatalog.Path), ((Flowable)((Environment)env).lookupVariable(((Variable)SymbolCatalog.StGetPath))).apply(((Environment)env).lookupVariable(((Variable)SymbolCatalog.GetHandle)).apply(((Compound)Compound.nil), null, globals).cross(((ConsFunction)Compound.consFunc), Compound.nil), null, globals));          break;
                case 1681:
                     result  =   ((Environment)env).lookupVariable(((Variable)SymbolCatalog.Temp));          break;
                case 1682:
                     // Has the same shape as label 1686, but stores the result of StGetParent in
                     // Parent.
                     result  =   ((Environment)env).setVariable(((Variable)SymbolCatalog.Parent), ((Flowable)((Environment)env).lookupVariable(((Variable)SymbolCatalog.StGetParent))).apply(((Environment)env).lookupVariable(((Variable)SymbolCatalog.GetHandle)).apply(((Compound)Compound.nil), null, globals).cross(((ConsFunction)Compound.consFunc), Compound.nil), null, globals));          break;
            }
            return result ;
        }
        /// <summary>
        /// Id 4 delegates to id 5 through a new closure over this call's environment, applied with
        /// no arguments, so it reaches RunFirstQuery.
        /// </summary>
        public Flowable  InvokeRuleFive  ( Environment  env , Globals  globals  ) {return ((Sexp)(new QueryClosure(5, env, globals))).apply(Compound.nil, null, globals);          }
        /// <summary>
        /// Caches FromUserPredicate: its current value is copied into Temp and forced at once.
        /// NullPredicate on (Temp) then picks 1686 to compute and store the value, or 1685 to
        /// return Temp.
        /// </summary>
        public Flowable  RunFirstQuery  ( Environment  env , Globals  globals  ) {
            ((Sexp) env.defineVariable(((Variable)SymbolCatalog.Temp), env.lookupVariable(((Variable)SymbolCatalog.FromUserPredicate))) ).forceAllSolutions();
            return  env.lookupVariable(((Variable)SymbolCatalog.NullPredicate)).apply(env.lookupVariable(((Variable)SymbolCatalog.Temp)).cross(((ConsFunction)Compound.consFunc), Compound.nil), null, globals).flatmap(new ifinternalfunction(1686, 1685,this, env, globals));
        }
        /// <summary>
        /// Id 2 delegates to id 3 in the same way, reaching RunSecondQuery.
        /// </summary>
        public Flowable  InvokeRuleThree  ( Environment  env , Globals  globals  ) {return ((Sexp)(new QueryClosure(3, env, globals))).apply(Compound.nil, null, globals);          }
        /// <summary>
        /// Works like RunFirstQuery but for Path, using labels 1684 and 1683.
        /// </summary>
        public Flowable  RunSecondQuery  ( Environment  env , Globals  globals  ) {
            ((Sexp) env.defineVariable(((Variable)SymbolCatalog.Temp), env.lookupVariable(((Variable)SymbolCatalog.Path))) ).forceAllSolutions();
            return  env.lookupVariable(((Variable)SymbolCatalog.NullPredicate)).apply(env.lookupVariable(((Variable)SymbolCatalog.Temp)).cross(((ConsFunction)Compound.consFunc), Compound.nil), null, globals).flatmap(new ifinternalfunction(1684, 1683,this, env, globals));
        }
        /// <summary>
        /// Id 0 delegates to id 1 in the same way, reaching RunThirdQuery.
        /// </summary>
        public Flowable  InvokeRuleOne  ( Environment  env , Globals  globals  ) {return ((Sexp)(new QueryClosure(1, env, globals))).apply(Compound.nil, null, globals);          }
        /// <summary>
        /// Works like RunFirstQuery but for Parent, using labels 1682 and 1681.
        /// </summary>
        public Flowable  RunThirdQuery  ( Environment  env , Globals  globals  ) {
            ((Sexp) env.defineVariable(((Variable)SymbolCatalog.Temp), env.lookupVariable(((Variable)SymbolCatalog.Parent))) ).forceAllSolutions();
            return  env.lookupVariable(((Variable)SymbolCatalog.NullPredicate)).apply(env.lookupVariable(((Variable)SymbolCatalog.Temp)).cross(((ConsFunction)Compound.consFunc), Compound.nil), null, globals).flatmap(new ifinternalfunction(1682, 1681,this, env, globals));
        }
        /// <summary>
        /// Selects which of ids 0 to 5 apply runs; it is set once by the constructor.
        /// </summary>
        private int closureid = 0;
        public QueryClosure( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env){
            closureid = cid;
        }

        /// <summary>
        /// Performs the closure applying computation.
        /// Calls its corresponding method implementation.
        /// </summary>
        /// <param name="args">List of arguments in the closure application, in the code</param>
        /// <param name="exp">Represents the expression in a LAMBDA closure</param>
        /// <param name="globals">List of global datastructures needed for evaluation</param>
        /// <returns>The evaluation of the correponding closure declaration</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable cframe = null;
            // Each id accepts only an empty argument list, and any argument leaves cframe as the
            // empty stream for the failure handling below. An id outside 0 to 5 leaves cframe and
            // result null, so apply returns null.
            switch (closureid) {
                case 5:
                   if(args == Compound.nil)
                   {
                       cframe = PairFrame.nil;
                       result = RunFirstQuery(env.adjoin(((Frame) cframe.getHead())), globals);
                   }
                   else cframe = KStream.theEmptyStream;
                   break;
                case 3:
                   if(args == Compound.nil)
                   {
                       cframe = PairFrame.nil;
                       result = RunSecondQuery(env.adjoin(((Frame) cframe.getHead())), globals);
                   }
                   else cframe = KStream.theEmptyStream;
                   break;
                case 1:
                   if(args == Compound.nil)
                   {
                       cframe = PairFrame.nil;
                       result = RunThirdQuery(env.adjoin(((Frame) cframe.getHead())), globals);
                   }
                   else cframe = KStream.theEmptyStream;
                   break;
                // For example, apply on id 4 with nil runs InvokeRuleFive, which applies a new id
                // 5 closure, and that closure runs RunFirstQuery.
                case 4:
                   if(args == Compound.nil)
                   {
                       cframe = PairFrame.nil;
                       result = InvokeRuleFive(env.adjoin(((Frame) cframe.getHead())), globals);
                   }
                   else cframe = KStream.theEmptyStream;
                   break;
                case 2:
                   if(args == Compound.nil)
                   {
                       cframe = PairFrame.nil;
                       result = InvokeRuleThree(env.adjoin(((Frame) cframe.getHead())), globals);
                   }
                   else cframe = KStream.theEmptyStream;
                   break;
                case 0:
                   if(args == Compound.nil)
                   {
                       cframe = PairFrame.nil;
                       result = InvokeRuleOne(env.adjoin(((Frame) cframe.getHead())), globals);
                   }
                   else cframe = KStream.theEmptyStream;
                   break;
            }
            // On a failed match, CallXOperator gives the empty stream, and any other SymbolAtom is
            // returned as is. Anything else throws UnknownErrorException with exp's text, or with
            // "Out of the language" when exp is null.
            if(cframe == KStream.theEmptyStream)
                if(exp == SymbolCatalog.CallXOperator) return KStream.theEmptyStream; else 
                if (exp is SymbolAtom) return exp;
                    else throw new UnknownErrorException(exp == null ? "Out of the language": exp.ToString());
            return result;
        }
    }
}
