/*
 * Implements four callable rules as one closure class, where the id given to the constructor picks
 * the body that apply runs. Each id first matches its argument list (either no arguments, or
 * exactly one element bound to a fixed variable) into a new frame. It then runs its body in the
 * environment extended with that frame. A failed match makes apply return an empty stream, return
 * the passed symbol, or throw. Id 2 computes TempInsideVisualClass from the current class symbol,
 * then fills VisualComponentPredicate only while it still holds -1, chaining through the numbered
 * branches of ifmethod.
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

    
    public class  MatchClosure  : ClosureAtom  {
        /// <summary>
        /// Evaluates one branch of the conditional chains built in ExecuteAssertion. Each
        /// ifinternalfunction passes this closure a pair of these labels, and the label alone
        /// selects the branch, which reads or writes the environment passed in. A label that is not
        /// listed returns null.
        /// </summary>
        public override Flowable  ifmethod  ( int  label ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            Flowable  result = ( Flowable ) null ;
            switch ( label ) {
                case 1695:
                     // When VisualComponentPredicate is not -1, the value stored earlier is
                     // returned unchanged instead of being computed again.
                     result  =   ((Environment)env).lookupVariable(((Variable)SymbolCatalog.VisualComponentPredicate));          break;
                case 1696:
                     // Runs only when the cached predicate equals -1: InsideFunction must be false
                     // and TempInsideVisualClass must hold before the inheritance test runs,
                     // otherwise FALSE is stored.
                     result  =   ((Environment)env).setVariable(((Variable)SymbolCatalog.VisualComponentPredicate), ((Environment)env).lookupVariable(((Variable)SymbolCatalog.InsideFunction)).flatmap(new ifinternalfunction(1692, 1691,this, env, globals)).flatmap(new ifinternalfunction(1694, 1693,this, env, globals)));          break;
                // This is the fallback of the 1694/1693 pair: the stored predicate becomes FALSE
                // when the negated InsideFunction value does not hold.
                case 1693:
                     result  =  Globals.FALSE;          break;
                case 1694:
                     // Reads the value that ExecuteAssertion defined before its comparison; a
                     // false TempInsideVisualClass leads to label 1689 and so to FALSE.
                     result  =   ((Environment)env).lookupVariable(((Variable)SymbolCatalog.TempInsideVisualClass)).flatmap(new ifinternalfunction(1690, 1689,this, env, globals));          break;
                // Labels 1691 and 1692 turn InsideFunction into its negation (FALSE when it holds,
                // TRUE otherwise) before the result feeds the 1694/1693 pair.
                case 1691:
                     result  =  Globals.TRUE;          break;
                case 1692:
                     result  =  Globals.FALSE;          break;
                case 1689:
                     result  =  Globals.FALSE;          break;
                case 1690:
                     // Builds the two-element argument list (handle, ComMsWfcCoreComponentHandle)
                     // by consing GetHandle's result, called with no arguments, onto a one-element
                     // list, then passes that list to StInherits; the result becomes the stored
                     // VisualComponentPredicate.
                     result  =   ((Environment)env).lookupVariable(((Variable)SymbolCatalog.StInherits)).apply(((Environment)env).lookupVariable(((Variable)SymbolCatalog.GetHandle)).apply(((Compound)Compound.nil), null, globals).cross(((ConsFunction)Compound.consFunc), ((Environment)env).lookupVariable(((Variable)SymbolCatalog.ComMsWfcCoreComponentHandle)).cross(((ConsFunction)Compound.consFunc), Compound.nil)), null, globals);          break;
                case 1687:
                     result  =  Globals.FALSE;          break;
                case 1688:
                     // Reached when TryAddClause gave TRUE: passes the one-element list
                     // (InsideVisualClass) and the value of CurrentClassSymbol to
                     // MUtils.theexecuting, and the result becomes TempInsideVisualClass.
                     result  =   MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.InsideVisualClass), ((Compound)Compound.nil)), ((Environment)env).lookupVariable(((Variable)SymbolCatalog.CurrentClassSymbol)));          break;
            }
            return result ;
        }
        /// <summary>
        /// Matches an argument list of exactly one element and binds Classification to it in a new
        /// frame. An empty list, or one with two or more elements, yields the empty stream, which
        /// apply treats as a failed match. For args (x), the frame holds Classification = x.
        /// </summary>
        public Flowable  BindSingleArgument  ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            
            Frame  cframe  =  PairFrame.nil ;
            
            
            if ( exp != Compound.nil &&  exp.cdr == Compound.nil  ) {
                
                cframe  =  cframe.addBinding(new Binding (((Variable)SymbolCatalog.Classification), exp.car));
                return  cframe ;
                
            }return  KStream.theEmptyStream ;
        }
        /// <summary>
        /// Body of id 3: copies the Classification just bound into ContextClassification, and the
        /// lookup finds it in the frame that apply adjoined.
        /// </summary>
        public Flowable  StoreBoundArgument  ( Environment  env , Globals  globals  ) {
            
            return  env.setVariable(((Variable)SymbolCatalog.ContextClassification), env.lookupVariable(((Variable)SymbolCatalog.Classification)))  ;
        }
        /// <summary>
        /// Body of id 2, which takes no arguments. It first defines TempInsideVisualClass from
        /// TryAddClause, then tests whether VisualComponentPredicate equals -1. That test chooses
        /// between returning the stored value (1695) and computing and storing a new one (1696).
        /// </summary>
        public Flowable  ExecuteAssertion  ( Environment  env , Globals  globals  ) {
            ((Sexp) env.defineVariable(((Variable)SymbolCatalog.TempInsideVisualClass), TryAddClause(env, globals).flatmap(new ifinternalfunction(1688, 1687,this, env, globals))) ).forceAllSolutions();
            // The definition above is forced with forceAllSolutions before this comparison is
            // built, so TempInsideVisualClass is already defined when label 1694 reads it.
            return  env.lookupVariable(((Variable)SymbolCatalog.EqualPredicate)).apply(env.lookupVariable(((Variable)SymbolCatalog.VisualComponentPredicate)).cross(((ConsFunction)Compound.consFunc), ((Sexp)InteropConstants.MinusOne).cross(((ConsFunction)Compound.consFunc), Compound.nil)), null, globals).flatmap(new ifinternalfunction(1696, 1695,this, env, globals));
        }
        /// <summary>
        /// Takes the head of the value of CurrentClassSymbol and checks it against DollarClassDecl.
        /// A match binds S1Symbol to the rest of the expression and yields TRUE; any other outcome
        /// yields FALSE.
        /// </summary>
        public Flowable  TryAddClause  ( Environment  env , Globals  globals  ) {
            
            Sexp  expr  =  env.lookupVariable(((Variable)SymbolCatalog.CurrentClassSymbol)).getHead() ;
            Flowable  frames  = null ;
            Frame  cframe  =  PairFrame.nil ;
            
            
            // MatchFunctorHead returns the empty stream on a mismatch, so any other result is a
            // stream whose head is the frame with the S1Symbol binding.
            if ((frames=MatchFunctorHead(expr, cframe, env, globals))!= KStream.theEmptyStream) {
                env = (env).adjoin(((Frame)frames.getHead()));
                return  Globals.TRUE ;
            } else   if ((frames=ReturnFrame(expr, cframe, env, globals))!= KStream.theEmptyStream) {
                env = (env).adjoin(((Frame)frames.getHead()));
                return  Globals.FALSE ;
            } else return  Globals.FALSE ;
        }
        /// <summary>
        /// Returns the given frame unchanged; TryAddClause uses it as its second match attempt.
        /// </summary>
        public Flowable  ReturnFrame  ( Sexp  expr , Frame  cframe , Environment  env , Globals  globals  ) {
            return  cframe ;
        }
        /// <summary>
        /// Tests exp against DollarClassDecl through WfeHelper.wfeFunctorCheckExpression. A
        /// non-null result is used as a compound whose cdr, everything after the head, gets bound;
        /// null gives the empty stream.
        /// </summary>
        public Flowable  MatchFunctorHead  ( Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.DollarClassDecl)))!= null)  return ProcessTail(((Compound)exp).cdr,cframe,env,globals);
            else  return  KStream.theEmptyStream;
        }
        public Flowable  ProcessTail  ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            
            return   AddSegmentBinding(exp, exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Binds S1Symbol to a SegmentAtom built from exp and nil and returns the extended frame.
        /// For a tail (a b), S1Symbol holds the segment over (a b).
        /// </summary>
        public Flowable  AddSegmentBinding  ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            
            return  cframe = cframe.addBinding(new Binding (((Variable)SymbolCatalog.S1Symbol), new SegmentAtom(exp, Compound.nil)))  ;
        }
        /// <summary>
        /// Uses the same one-element match as BindSingleArgument, but binds Params; id 1 relies on
        /// it.
        /// </summary>
        public Flowable  BindSingleSymbol  ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            
            Frame  cframe  =  PairFrame.nil ;
            
            
            if ( exp != Compound.nil &&  exp.cdr == Compound.nil  ) {
                
                cframe  =  cframe.addBinding(new Binding (((Variable)SymbolCatalog.Params), exp.car));
                return  cframe ;
                
            }return  KStream.theEmptyStream ;
        }
        /// <summary>
        /// Body of id 1: copies the bound Params into ParametersList.
        /// </summary>
        public Flowable  StoreSymbolBinding  ( Environment  env , Globals  globals  ) {
            
            return  env.setVariable(((Variable)SymbolCatalog.ParametersList), env.lookupVariable(((Variable)SymbolCatalog.Params)))  ;
        }
        /// <summary>
        /// Performs the one-element match for id 0 and binds Value.
        /// </summary>
        public Flowable  BindPredicate  ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Globals  globals  ) {
            
            Frame  cframe  =  PairFrame.nil ;
            
            
            if ( exp != Compound.nil &&  exp.cdr == Compound.nil  ) {
                
                cframe  =  cframe.addBinding(new Binding (((Variable)SymbolCatalog.Value), exp.car));
                return  cframe ;
                
            }return  KStream.theEmptyStream ;
        }
        /// <summary>
        /// Body of id 0: ignores the bound Value and returns nil, so the rule succeeds for any
        /// single argument.
        /// </summary>
        public Flowable  ReturnNil  ( Environment  env , Globals  globals  ) {
            
            return  Compound.nil ;
        }
        /// <summary>
        /// Selects which of ids 0 to 3 apply runs; it is set once by the constructor.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// The environment is handed to the base class, and apply later extends it as env; globals
        /// is not kept.
        /// </summary>
        public MatchClosure( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env){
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
            // An id outside 0 to 3 leaves both cframe and result null, so apply returns null.
            switch (closureid) {
                case 3:
                   cframe = BindSingleArgument(args, env, globals);
                   // The body runs only after a successful match, and its frame is adjoined to the
                   // closure's environment so the body sees the binding.
                   if(cframe != KStream.theEmptyStream)
                       result = StoreBoundArgument(env.adjoin(((Frame) cframe.getHead())), globals);
                   break;
                case 2:
                   // Id 2 takes no arguments: only nil matches, and the body then runs with an
                   // empty frame.
                   if(args == Compound.nil)
                   {
                       cframe = PairFrame.nil;
                       result = ExecuteAssertion(env.adjoin(((Frame) cframe.getHead())), globals);
                   }
                   else cframe = KStream.theEmptyStream;
                   break;
                case 1:
                   cframe = BindSingleSymbol(args, env, globals);
                   if(cframe != KStream.theEmptyStream)
                       result = StoreSymbolBinding(env.adjoin(((Frame) cframe.getHead())), globals);
                   break;
                case 0:
                   cframe = BindPredicate(args, env, globals);
                   if(cframe != KStream.theEmptyStream)
                       result = ReturnNil(env.adjoin(((Frame) cframe.getHead())), globals);
                   break;
            }
            // On a failed match, exp decides the outcome. CallXOperator gives the empty stream,
            // and any other SymbolAtom is returned as is. Anything else throws
            // UnknownErrorException with exp's text, or with "Out of the language" when exp is
            // null.
            if(cframe == KStream.theEmptyStream)
                if(exp == SymbolCatalog.CallXOperator) return KStream.theEmptyStream; else 
                if (exp is SymbolAtom) return exp;
                    else throw new UnknownErrorException(exp == null ? "Out of the language": exp.ToString());
            return result;
        }
    }
}
