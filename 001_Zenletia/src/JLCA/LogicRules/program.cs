/*
 * Defines a type constructor, bound under DollarNewArray, and a closure class that it installs in
 * its environment. MatchConstructor.match turns an argument list into lazy streams of frames: it
 * binds AType and NDimensions, then needs a final DollarBraces form whose arguments bind Elems and
 * whose whole form binds InitValues. execbody runs once against the constructor's environment and
 * defines Type, GetExpType, CalcType and Trans. Each of the last three is a ListClosure3 whose
 * closureid picks its behaviour. The closures share the Type variable as a stored value, which
 * GetExpType reads or fills through CalcType. They also share the static
 * InternalFunction.addjoinresult.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.LogicRules {
   /// <summary>
   /// One class serves three closures; execbody creates id 0 as GetExpType, 1 as CalcType and 2 as
   /// Trans.
   /// </summary>
   public class ListClosure3 : ClosureAtom {
      /// <summary>
      /// Branch targets for ExpandAndFlatten: 1815 reads Type, 1816 stores CalcType's zero-argument
      /// result into Type and returns what setVariable gives; any other label returns null.
      /// </summary>
      override public Flowable ifmethod(int label,
                                 Environment env,Globals globals){
         Flowable result=null;
         switch(label){
         case 1815:
            {
               result=env.lookupVariable(SymbolCatalog.Type);
               break;
            }
         case 1816:
            {
               result=env.setVariable(SymbolCatalog.Type,env.lookupVariable(SymbolCatalog.CalcType).apply(Compound.nil,null,globals));
               break;
            }
         }
         return result;
         }

      /// <summary>
      /// Closure 2's argument match, e.g. args (x y z) binds TlSymbol to x and Params to the
      /// segment (y z); an empty list yields the empty stream, meaning no match.
      /// </summary>
      public Flowable BindFirstSegment(Compound exp, Environment env, Globals globals) {
         Frame cframe=PairFrame.nil;
         if(exp!=Compound.nil){
            cframe=cframe.addBinding(new Binding(SymbolCatalog.TlSymbol,exp.car));
            exp=exp.cdr;
         }else{
            return KStream.theEmptyStream;
         }
         return BindRemainingSegment(exp,exp,cframe,env,globals);
         }

      public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         // The segment runs from exp to the list's end; iseg is not used here.
         cframe=cframe.addBinding(new Binding(SymbolCatalog.Params,new SegmentAtom(exp,Compound.nil)));
         return cframe;
         }

      /// <summary>
      /// Applies Arrow to (InitValues NDimensions AType), built right to left by crossing each
      /// looked-up value with cons onto the list after it; apply gets a null exp.
      /// </summary>
      public Flowable CrossThreeLists(Environment env,Globals globals) {
         return env.lookupVariable(SymbolCatalog.Arrow)
                      .apply(env.lookupVariable(SymbolCatalog.InitValues)
                             .cross(Compound.consFunc,
                                    env.lookupVariable(SymbolCatalog.NDimensions).cross(Compound.consFunc,
                                                                  env.lookupVariable(SymbolCatalog.AType)
                                                                                         .cross(Compound.consFunc,
                                 Compound.nil))),null,globals);
         }

      /// <summary>
      /// Same pattern with DollarArray applied to (AType NDimensions).
      /// </summary>
      public Flowable CrossTwoLists(Environment env,Globals globals) {
         return env.lookupVariable(SymbolCatalog.DollarArray)
                             .apply(env.lookupVariable(SymbolCatalog.AType)
                                    .cross(Compound.consFunc,
                                           env.lookupVariable(SymbolCatalog.NDimensions).cross(Compound.consFunc,
                                                         Compound.nil)),null,globals);
         }

      /// <summary>
      /// Tests Type with NullPredicate, then flatmaps the outcome through ifinternalfunction with
      /// labels 1816 and 1815, so ifmethod either returns the stored Type or computes and stores it
      /// via CalcType.
      /// </summary>
      public Flowable ExpandAndFlatten(Environment env,Globals globals) {
         Flowable envtrue=env.lookupVariable(SymbolCatalog.NullPredicate)
             .apply(env.lookupVariable(SymbolCatalog.Type)
                    .cross(Compound.consFunc,Compound.nil),null,globals);
         return envtrue.flatmap(new ifinternalfunction(1816, 1815, this,env,globals));
         }

      /// <summary>
      /// Label 0 continues closure 2 when it is called with CallXOperator: each frame from the
      /// stream is adjoined to env, that environment is kept in the static addjoinresult, and
      /// state[0] supplies Globals.
      /// </summary>
      override public Flowable call(int label, object[] state,Sexp arg) {
         Flowable result=null;
         switch(label){
         case 0:
            {
               InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
               result=CrossThreeLists(InternalFunction.addjoinresult,(Globals)state[0]);
               break;
            }
         }
         return result;
      }

      /// <summary>
      /// Chosen at construction; an id other than 0, 1 or 2 makes apply return null.
      /// </summary>
      private int closureid=0;

      public ListClosure3(int cid, Environment env, Globals globals) : base(env) {
         closureid=cid;
         }

      override public Flowable apply(Compound args, Flowable exp, Globals globals) {
         Flowable result=null;
         // Holds the matched frame, or the empty stream when the arguments did not match.
         Flowable envtrue_or_failure=null;
         switch(closureid){
         case 2:
            {
               envtrue_or_failure=BindFirstSegment(args,env,globals);
               if(envtrue_or_failure!=KStream.theEmptyStream){
                  // Without CallXOperator only the first frame is used; with it, every frame is
                  // mapped lazily through call label 0.
                  if((object)exp!=SymbolCatalog.CallXOperator){
                     result=CrossThreeLists(env.adjoin((Frame)envtrue_or_failure.getHead()),globals);
                  }else{
                     object[] state=new object[]{globals};
                     result=envtrue_or_failure.flatmap(new GenericInternalFunction(this,0,state));
                  }
               }
               break;
            }
         case 1:
            {
               // Closures 1 and 0 take no arguments, so only an empty list matches, giving an
               // empty PairFrame.
               if (args==Compound.nil){
                  envtrue_or_failure=PairFrame.nil;
                  result=CrossTwoLists(env.adjoin((Frame)envtrue_or_failure.getHead()),globals);
               }else{
                  envtrue_or_failure=KStream.theEmptyStream;
               }
               break;
            }
         case 0:
            {
               if (args==Compound.nil){
                  envtrue_or_failure=PairFrame.nil;
                  result=ExpandAndFlatten(env.adjoin((Frame)envtrue_or_failure.getHead()),globals);
               }else{
                  envtrue_or_failure=KStream.theEmptyStream;
               }
               break;
            }
         }
         // On a failed match, CallXOperator gets an empty stream, a symbol exp is returned
         // unchanged, and anything else throws, with "Out of the language" when exp is null.
         if(envtrue_or_failure==KStream.theEmptyStream){
            if((object)exp==SymbolCatalog.CallXOperator){
               result=KStream.theEmptyStream;
            }else if(exp is SymbolAtom){
               result=exp;
            }else{
               throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
            }
         }
         return result;
         }
      }

   public class MatchConstructor : TypeConstructor {

      /// <summary>
      /// Declares the VjExpression type and binds functor to a new constructor, whose own
      /// constructor also binds VjExpression to the same instance.
      /// </summary>
      public static Flowable DefineInFrame(SymbolAtom functor, Environment env, Globals globals) {
         env.declareType(SymbolCatalog.VjExpression);
         return env.defineVariable(functor,new MatchConstructor(env,globals));
         }

      override public void execbody(Environment env, Globals globals) {
         // forceAllSolutions drives the lazy stream so Type and GetExpType exist before
         // SetContextClassification runs on AType with (TypeName); CalcType and Trans are defined
         // afterwards.
         DeclareStateVariables(env,globals).forceAllSolutions();
         MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassification,Compound.nil),env.lookupVariable(SymbolCatalog.AType))
                .apply(env.lookupVariable(SymbolCatalog.TypeName)
                       .cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
         env.defineVariable(SymbolCatalog.CalcType,new ListClosure3(1,env,globals));
         env.defineVariable(SymbolCatalog.Trans,new ListClosure3(2,env,globals));
         }

      public Flowable DeclareStateVariables(Environment env, Globals globals) {
         env.defineVariable(SymbolCatalog.Type,Compound.nil).forceAllSolutions();
         return env.defineVariable(SymbolCatalog.GetExpType,new ListClosure3(0,env,globals));
         }

      /// <summary>
      /// Needs at least two elements: (T 2 a b c) binds AType=T and NDimensions=2, then passes (a b
      /// c) on as both exp and iseg.
      /// </summary>
      override public Flowable match(Compound exp, Environment env, Globals globals) {
         Frame cframe=PairFrame.nil;
         if(exp!=Compound.nil){
            cframe=cframe.addBinding(new Binding(SymbolCatalog.AType,exp.car));
            exp=exp.cdr;
         }else{
            return KStream.theEmptyStream;
         }
         if(exp!=Compound.nil){
            cframe=cframe.addBinding(new Binding(SymbolCatalog.NDimensions,exp.car));
            exp=exp.cdr;
         }else{
            return KStream.theEmptyStream;
         }
         return InterleaveSegments(exp,exp,cframe,env,globals);
         }

      /// <summary>
      /// ParserGarbage shares seg, whose end moves as exp advances. For (a b c) only exp=(c) can
      /// succeed, with ParserGarbage covering (a b) and c checked as the final form.
      /// </summary>
      public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Frame initialframe=cframe;
         Flowable solutions=null;
         SegmentAtom seg=new SegmentAtom(iseg,exp);
         cframe=cframe.addBinding(new Binding(SymbolCatalog.ParserGarbage,seg));
         for(;exp!=Compound.nil;exp=exp.cdr,seg.setEnd(exp)){
            solutions=SingleElementOrEmpty(exp,cframe,env,globals);
            if(solutions!=KStream.theEmptyStream){
               // Resumption state for call label 1: the current suffix, the segment start and the
               // frame without ParserGarbage.
               object[] state=new object[]{exp,iseg,initialframe,env,globals};
               // Later splits are produced lazily by the promise and interleaved with these
               // solutions.
               return solutions.interleave(new GenericPromise(this,1,state));
            }
         }
         // Here exp is nil, so this yields the empty stream.
         return SingleElementOrEmpty(exp,cframe,env,globals);
         }

      public Flowable SingleElementOrEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
         // Only a suffix of exactly one element is evaluated; longer or empty suffixes fail.
         if(exp!=Compound.nil && exp.cdr==Compound.nil){
            return EvaluateSingleExpression(exp.car,cframe,env,globals);
         }else{
            return KStream.theEmptyStream;
         }
         }

      public Flowable EvaluateSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Flowable solutions=ResolveFunctorArgs(exp,cframe,env,globals);
         object[] state=new object[]{exp,env,globals};
         // Each resulting frame goes through call label 0, which adds InitValues.
         return solutions.flatmap(new GenericInternalFunction(this,0,state));
         }

      public Flowable BindSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
         cframe=cframe.addBinding(new Binding(SymbolCatalog.InitValues,exp));
         return cframe;
         }

      public Flowable ResolveFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
         // A null result means exp is not a DollarBraces form, so nothing matches; otherwise its
         // cdr holds the arguments.
         exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DollarBraces);
         if(exp!=null){
            return ExpandArguments(((Compound)exp).cdr,cframe,env,globals);
         }else{
            return KStream.theEmptyStream;
         }
         }

      public Flowable ExpandArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindArgumentList(exp,exp,cframe,env,globals);
         }

      public Flowable BindArgumentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         // Elems covers every argument from exp to the end; iseg is unused.
         cframe=cframe.addBinding(new Binding(SymbolCatalog.Elems,new SegmentAtom(exp,Compound.nil)));
         return cframe;
         }

      /// <summary>
      /// Label 0 expects state {exp, env, globals} with a Frame as arg; label 1 expects the
      /// InterleaveSegments state and continues from the next suffix.
      /// </summary>
      override public Flowable call(int label, object[] state, Sexp arg) {
         Flowable result=null;
         switch(label){
         case 0:
            {
               result=BindSymbol((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            }
         case 1:
            {
               result=InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
               break;
            }
         }
         return result;
         }

      /// <summary>
      /// Registers itself as VjExpression in e, so e must exist when the constructor runs.
      /// </summary>
      public MatchConstructor(Environment e, Globals g) : base(SymbolCatalog.DollarNewArray) {
         env=e;
         globals=g;
         type=SymbolCatalog.VjExpression;
         e.defineVariable(SymbolCatalog.VjExpression,this);
         }
      }
   }
