/*
 * Defines a type constructor whose values match a two-operand form, binding the operands as
 * LeftSide and RightSide, and then bind three closures in the same environment. ProcedureClosure
 * chooses its body by the id it was built with: id 0 returns a cached type and computes it through
 * id 1 when needed, and id 2 derives the types of both sides, rewrites the pair into a contracted
 * assignment and pattern-matches that result. All the closures capture the constructor's
 * environment, so TypeSymbol is state they share: it starts as nil and is set by the computing
 * branch of ifmethod.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

using System;
namespace Zenletia.Evaluator{
	using TranslatorSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols;
public class ProcedureClosure:ClosureAtom{
   /// <summary>
   /// These are the branch targets of the ifinternalfunction built in ApplyFlatMapped. Label 2139
   /// returns the stored TypeSymbol value. Label 2140 calls CalcType with no arguments and stores
   /// the result through setVariable. Any other label returns null.
   /// </summary>
   public override Flowable ifmethod(int label,Environment env,Globals globals){
Flowable fret = null;
switch(label){

case 2139:
   fret = env.lookupVariable(TranslatorSymbols.TypeSymbol);
   break;
case 2140:
   fret = env.setVariable(TranslatorSymbols.TypeSymbol,env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil,null,globals));
   break;
}
return fret;
}
/// <summary>
/// Selects the body apply runs: 0 for the cached type lookup, 1 for the type computation, 2 for the
/// translation rule.
/// </summary>
private int closureid = 0;
public ProcedureClosure(int cid,Environment env,Globals globals)
   : base(env)
{
   this.closureid = cid;
}
/// <summary>
/// Succeeds only for exactly one argument, which it binds to Tl. An empty or longer list gives the
/// empty stream, and apply treats that as a mismatch.
/// </summary>
public Flowable BindSingleParameter(Compound exp,Environment env,Globals globals){
      Frame cframe = PairFrame.nil;
      if(exp != Compound.nil && exp.cdr == Compound.nil)
      {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.Tl,exp.car));
            return cframe;
      }
      else return KStream.theEmptyStream;
}
public Flowable SetUpRules(Environment env,Globals globals){
      // Each definition is forced before the next line runs, because later steps look these names
      // up. LeftType and RightType are GetTypeSymbol applied to the one-element lists (LeftSide)
      // and (RightSide).
      env.defineVariable(TranslatorSymbols.LeftType,env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
      env.defineVariable(TranslatorSymbols.RightType,env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
      // The calls nest from the inside out: DivideOperator on (LeftSide RightSide), then
      // AssignOperator on LeftSide and that result, then TryToContractOp on SelfSymbol and the
      // assignment. The outcome is stored as ResultSymbol for EvaluateQuery.
      env.defineVariable(TranslatorSymbols.ResultSymbol,env.lookupVariable(TranslatorSymbols.TryToContractOp).apply(env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.AssignOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.DivideOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals)).forceAllSolutions();
      return EvaluateQuery(env,globals);
}
public Flowable EvaluateQuery(Environment env,Globals globals){
      // Only the first solution of the stored result is examined.
      Sexp expr = env.lookupVariable(TranslatorSymbols.ResultSymbol).getHead();
      Flowable cframef;
      Frame cframe = PairFrame.nil;
      // This pattern is tried first. It accepts a result headed by PercentDivideAssign with
      // exactly two operands and binds them as LeftSideR and RightSideR.
      if((cframef = MatchFunctorPattern(expr,cframe,env,globals)) != KStream.theEmptyStream)
      {
            env = (env.adjoin((Frame)cframef.getHead()));
            // Rebuilds the operation as PercentDivideAssign applied to LeftSideR and to a
            // GeneratedCastCs call. That call's arguments are ArrowOperator of LeftType,
            // ArrowOperator of RightType, and RightSideR.
            return env.lookupVariable(TranslatorSymbols.PercentDivideAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideR).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.GeneratedCastCs).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftType).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.RightType).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.RightSideR).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
      }
      else if((cframef = MatchEmptyPattern(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
      {
            env = (env.adjoin((Frame)cframef.getHead()));
            // Fallback: the result from SetUpRules is returned unchanged.
            return env.lookupVariable(TranslatorSymbols.ResultSymbol);
      }
      else return Globals.FALSE;
}
/// <summary>
/// Hands back the frame it receives, so it acts as the catch-all branch of EvaluateQuery.
/// </summary>
public Flowable MatchEmptyPattern(Sexp expr,Frame cframe,Environment env,Globals globals){
      return cframe;
}
public Flowable MatchFunctorPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
      // wfeFunctorCheckExpression gives null when exp is not headed by the functor. Otherwise the
      // cdr of the returned compound holds the operands.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp,TranslatorSymbols.PercentDivideAssign)) != null) return BindPairPattern(((Compound)exp).cdr,cframe,env,globals);
      else return KStream.theEmptyStream;
}
public Flowable BindPairPattern(Compound exp,Frame cframe,Environment env,Globals globals){
      // Any operand count other than two gives the empty stream.
      if(exp.Length() == 2)
      {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSideR,exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSideR,exp.car));
            exp = exp.cdr;
            return cframe;
      }
      else return KStream.theEmptyStream;
}
public Flowable ApplyExecuting(Environment env,Globals globals){
      // Calls theexecuting with the form (GetExpType) and the current LeftSide value, then applies
      // the result to no arguments. This is the body behind CalcType.
      return MUtils.theexecuting(new Compound((Sexp)TranslatorSymbols.GetExpType,(Compound)Compound.nil),env.lookupVariable(TranslatorSymbols.LeftSide)).apply(Compound.nil,null,globals);
}
public Flowable ApplyFlatMapped(Environment env,Globals globals){
      // Tests TypeSymbol with NullPredicate and flat-maps the outcome into ifmethod. Depending on
      // the test, the type is either computed through label 2140 or read back through label 2139.
      return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(2140,2139,this,env,globals));
}
public override Flowable apply(Compound args,Flowable exp,Globals globals){
      Flowable fret = null;
      Flowable ff = null;
      // Ids 0 and 1 accept only an empty argument list, and id 2 accepts exactly one argument. A
      // rejected list leaves ff as the empty stream. An id not listed here leaves both ff and fret
      // null, so null is returned.
      switch(closureid){
case 2:
      ff = BindSingleParameter(args,env,globals);
      if(ff != KStream.theEmptyStream)
         fret = SetUpRules(env.adjoin((Frame)ff.getHead()),globals);
      break;
case 1:
      if(args == Compound.nil)
      {
            ff = PairFrame.nil;
            fret = ApplyExecuting(env.adjoin((Frame)ff.getHead()),globals);
      }
      else ff = KStream.theEmptyStream;
      break;case 0:
      if(args == Compound.nil)
      {
            ff = PairFrame.nil;
            fret = ApplyFlatMapped(env.adjoin((Frame)ff.getHead()),globals);
      }
      else ff = KStream.theEmptyStream;
      break;}
      // On an argument mismatch, the caller's exp decides the outcome. CallXOperator yields no
      // solutions, any other symbol is returned as the value, and anything else raises
      // UnknownErrorException with exp's text, or a fixed message when exp is null.
      if(ff == KStream.theEmptyStream)
         if(exp == TranslatorSymbols.CallXOperator) fret = KStream.theEmptyStream;
         else if(exp is SymbolAtom) fret = exp;
         else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
      return fret;
}
}
public class RecordTypeConstructor:TypeConstructor{
   /// <summary>
   /// Declares VjExpression as a type, then binds functor to a new constructor. The constructor
   /// itself also defines VjExpression.
   /// </summary>
   public static Flowable DeclareTypeConstructor(SymbolAtom functor,Environment env,Globals globals){
      env.declareType(TranslatorSymbols.VjExpression);
      return env.defineVariable(functor,new RecordTypeConstructor(env,globals));
   }
   /// <summary>
   /// Runs in the environment of one constructed value. TypeSymbol starts as nil, then GetExpType
   /// (id 0), CalcType (id 1) and Trans (id 2) are bound there, all sharing that environment.
   /// </summary>
   public override void execbody(Environment env,Globals globals){
      DefineConstructorValues(env,globals).forceAllSolutions();
      env.defineVariable(TranslatorSymbols.CalcType,new ProcedureClosure(1,env,globals));
      env.defineVariable(TranslatorSymbols.Trans,new ProcedureClosure(2,env,globals));
   }
   public Flowable DefineConstructorValues(Environment env,Globals globals){
      // nil is the empty cache value that ApplyFlatMapped tests.
      env.defineVariable(TranslatorSymbols.TypeSymbol,Compound.nil).forceAllSolutions();
      return env.defineVariable(TranslatorSymbols.GetExpType,new ProcedureClosure(0,env,globals));
   }
   public override Flowable match(Compound exp,Environment env,Globals globals){
      Frame cframe = PairFrame.nil;
      // Accepts exactly two operands. For example, (a b) binds LeftSide to a and RightSide to b,
      // while one or three operands give the empty stream.
      if(exp.Length() == 2)
      {
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSide,exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSide,exp.car));
            exp = exp.cdr;
            return cframe;
      }
      else return KStream.theEmptyStream;
   }
   public RecordTypeConstructor(Environment e,Globals g)
      : base(TranslatorSymbols.DivideAssignOperator)
   {
      // The new instance is registered under VjExpression in the given environment while it is
      // being built.
      this.env = e;
      this.globals = g;
      this.type = TranslatorSymbols.VjExpression;
      e.defineVariable(TranslatorSymbols.VjExpression,this);
   }
}
}
