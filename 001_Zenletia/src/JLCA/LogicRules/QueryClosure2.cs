/*
 * Implements numbered closures whose id, fixed at construction, decides how apply binds its
 * arguments and which environment procedures it calls. Arguments are bound into a frame, the
 * closure's environment is extended with that frame, and the result comes from applying looked-up
 * procedures such as Arrow, ForceType, GetTypeSymbol or NullPredicate. Streamed continuations come
 * back through call by label, and conditional branches come back through ifmethod by label. The
 * Type variable holds a value that id 0 reads or fills by calling CalcType. When binding fails,
 * apply falls back to an empty stream, the expression itself or an exception.
 */
namespace Zenletia.JLCA.LogicRules
{
    using sys = System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using si = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using Zenletia.Kablok.Runtime.matcher;

    using u = SymbolCatalog;
    
    public class QueryClosure2:ClosureAtom
    {

      /// <summary>
      /// Set once by the constructor. Values 0 to 3 map to the cases in apply; any other value
      /// leaves rest and result null, so apply returns null.
      /// </summary>
      int closureid = 0;
      
      public QueryClosure2(int cid, Environment env, Globals globals):base(env)
      { this.closureid = cid;
      }
      public override Flowable apply(Compound args,Flowable exp, Globals globals) 
      { 
        
        Flowable rest = null;
        Flowable result = null;
        switch (this.closureid)
        {
          // Expects exactly three arguments, the third a DollarBraces compound. For (2 T ${a b})
          // the frame holds NDims=2, AType=T, Vals as a segment of (a b) and Value as ${a b}, and
          // then ComposeQueryResult runs in the extended environment.
          case 3:
            rest = BindArgumentsWithTail((Compound)args, this.env, globals);
            if (rest != KStream.theEmptyStream)
            {
            // Outside a CallXOperator call only the first frame is used. Under CallXOperator every
            // frame is mapped through call label 1, so each solution yields its own result.
            if (exp != u.CallXOperator)
            {
              result = ComposeQueryResult(env.adjoin((Frame)rest.getHead()), globals);
            }
            
            else result = rest.flatmap((si)new GenericInternalFunction(this,1,new object[] { globals }));
            }
            
            
            break;
          // Binds the three arguments by position and passes AType and Value to ForceType. A wrong
          // count falls through to the failure handling below.
          case 2:
            rest = BindThreeArgs((Compound)args, this.env, globals);
            if (rest != KStream.theEmptyStream)
            {
              result = ApplyPairBinding(env.adjoin((Frame)rest.getHead()), globals);
            }
            
            
            break;
          case 1:
            // Ids 1 and 0 take no arguments. Any argument list makes rest the empty stream, so the
            // fallback below decides the result.
            if (args==Compound.nil)
            {
              rest = PairFrame.nil;
              result = ApplyNestedLookup(env.adjoin((Frame)rest.getHead()), globals);
            }
            
            else
              rest = KStream.theEmptyStream;
            
            
            break;
          case 0:
            if (args==Compound.nil)
            {
              rest = PairFrame.nil;
              result = ApplyLookupFlatmap(env.adjoin((Frame)rest.getHead()), globals);
            }
            
            else
              rest = KStream.theEmptyStream;
            
            
            break;
        }
        // Only failed bindings reach here. Under CallXOperator the result is an empty stream, a
        // bare symbol evaluates to itself, and anything else raises UnknownErrorException, with
        // the text "Out of the language" when exp is null.
        if (rest==KStream.theEmptyStream)
        {
          if (exp==u.CallXOperator)
            result = KStream.theEmptyStream;
          else
          if (exp is SymbolAtom)
            result = exp;
          else
            throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
          
        }
        
        return result;
      }
      
      public override Flowable ifmethod(int label, Environment env, Globals globals)
      {
        
        Flowable result = null;
        switch (label)
        {
          // 1517 returns the stored Type. 1518 calls CalcType with no arguments and stores its
          // result into Type through setVariable, whose return value becomes the result.
          case 1517:
            result = env.lookupVariable(u.Type);
            break;
          case 1518:
            result = env.setVariable(u.Type, env.lookupVariable(u.CalcType).apply(Compound.nil, null, globals));
            break;
        }
        return result;
      }
      
      public override Flowable call(int label,object[] state,Sexp arg)
      { 
        
        Flowable result = null;
        switch (label)
        {
          // Label 0 finishes the id 3 binding. state holds the third argument, env and globals;
          // arg is a frame from BindSegment, and Value is added to it.
          case 0:
            result = AddFrameBinding((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
            break;
          case 1:
            // Label 1 stores the adjoined environment in the shared static si.addjoinresult before
            // composing. It adjoins onto the closure's own env, and state[0] holds globals.
            si.addjoinresult = ((Environment)env).adjoin((Frame)arg.getHead());
            result = ComposeQueryResult((Environment)si.addjoinresult,(Globals)state[0]);
            break;
        }
        return result;
      }
      
      /// <summary>
      /// Calls NullPredicate on Type and maps each outcome through ifinternalfunction, which
      /// dispatches back to ifmethod with label 1518 or 1517.
      /// </summary>
      public Flowable ApplyLookupFlatmap(Environment env, Globals globals)
      {
        return env.lookupVariable(u.NullPredicate).apply(env.lookupVariable(u.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(
                   (si)new ifinternalfunction(1518, 1517, this, env, globals));
      }
      
      /// <summary>
      /// Takes the first element of the Values segment and passes it to GetTypeSymbol. Values is
      /// the name DefinitionConstructor.match binds.
      /// </summary>
      public Flowable ApplyNestedLookup(Environment env, Globals globals)
      {
        return env.lookupVariable(u.GetTypeSymbol).apply(env.lookupVariable(u.SegmentFirst).apply(env.lookupVariable(u.Values).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
                   Compound.nil), null, globals);
      }
      
      public Flowable ApplyPairBinding(Environment env, Globals globals)
      {
        return env.lookupVariable(u.ForceType).apply(env.lookupVariable(u.AType).cross(Compound.consFunc, env.lookupVariable(u.Value).cross(Compound.consFunc,
                 Compound.nil)), null, globals);
      }
      
      public Flowable    ComposeQueryResult(Environment env, Globals globals)
      {
        // Argument lists are cons chains ending in Compound.nil. Arrow receives Value, Minus
        // applied to NDims and One, AType and DoesntFirst, so with NDims=2 its second argument is
        // Minus applied to 2 and 1.
        return env.lookupVariable(u.Arrow).apply(env.lookupVariable(u.Value).cross(Compound.consFunc, env.lookupVariable(u.Minus).apply(env.lookupVariable(u.NDims).cross(Compound.consFunc, InteropConstants.One.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(u.AType).cross(Compound.consFunc, env.lookupVariable(u.DoesntFirst).cross(Compound.consFunc, Compound.nil)))), null, globals);
      }
      
      public Flowable BindThreeArgs(Compound exp, Environment env, Globals globals)
      {
        
        Frame cframe = PairFrame.nil;
        // The length must be exactly 3: (2 T v) binds NDims=2, AType=T and Value=v, and any other
        // length returns the empty stream to signal no match.
        if (exp.Length()==3)
        {
          cframe = cframe.addBinding(new Binding(u.NDims,exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(u.AType,exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(u.Value,exp.car));
          return cframe;
        }
        
        else
          return KStream.theEmptyStream;
      }
      
      public Flowable AddFrameBinding(Sexp exp,Frame cframe, Environment env,Globals globals)
      {
        
        cframe = cframe.addBinding(new Binding(u.Value,exp));
        return cframe;
      }
      
      public Flowable BindArgumentsWithTail(Compound exp, Environment env, Globals globals)
      {
        
        Frame cframe = PairFrame.nil;
        // Each step consumes one element and returns the empty stream on a short list. The last
        // check also rejects lists longer than three.
        if (exp!=Compound.nil)
        {
          cframe = cframe.addBinding(new Binding(u.NDims,exp.car));
          exp = exp.cdr;
        }
        
        else
          return KStream.theEmptyStream;
        
        if (exp!=Compound.nil)
        {
          cframe = cframe.addBinding(new Binding(u.AType,exp.car));
          exp = exp.cdr;
        }
        
        else
          return KStream.theEmptyStream;
        
        if (exp!=Compound.nil&&exp.cdr==Compound.nil)
          return ProcessMatchedArgs((Sexp)exp.car, cframe, env, globals);
        else return KStream.theEmptyStream;
      }
      
      public Flowable ProcessMatchedArgs(Sexp exp,Frame cframe, Environment env, Globals globals)
      {
        
        // frames is empty when the third argument lacks the DollarBraces head, and flatmap then
        // yields nothing.
        Flowable frames = CheckFunctorExpression(exp, cframe, env, globals);
        return frames.flatmap((si)new GenericInternalFunction(this,0,new object[] { exp, env, globals }));
      }
      
      public Flowable CheckFunctorExpression(Sexp exp,Frame cframe, Environment env, Globals globals)
      {
        
        // A non-null result from the helper is treated as a compound, and everything after its
        // head is bound.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, u.DollarBraces))!=null)
        {
          return ProcessCompoundTail(((Compound)exp).cdr,cframe,env,globals);
        }
        
        else
          return KStream.theEmptyStream;
        
      }
      
      public Flowable ProcessCompoundTail(Compound exp,Frame cframe, Environment env, Globals globals)
      {
        
        return BindSegment(exp,exp,cframe,env,globals);
      }
      
      public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals)
      {
        
        // Vals spans the remaining elements with an empty tail, so for ${a b} it covers (a b).
        cframe = cframe.addBinding(new Binding(u.Vals,new SegmentAtom(exp,Compound.nil)));
        return cframe;
      }
      
    }
    
}
