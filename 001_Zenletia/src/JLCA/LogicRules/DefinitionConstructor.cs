/*
 * Registers a type constructor for expressions headed by DollarBraces and binds its query closures
 * into an environment. DefineFunctor declares the VjExpression type and binds a functor to a new
 * instance, whose constructor also binds VjExpression to that instance. match binds Values to the
 * whole matched expression. execbody resets Type to nil and binds GetExpType, CalcType,
 * TranslateValue and Trans to numbered QueryClosure2 and SpecialFormClosure objects, whose ids
 * choose what each one does.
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
    
    public class DefinitionConstructor:TypeConstructor
    {
      public DefinitionConstructor(Environment e, Globals g):base(u.DollarBraces)
      { env = e;
        globals = g;
        type = u.VjExpression;
        // Binding VjExpression to the instance being built makes the type name resolve to this
        // constructor in e.
        e.defineVariable(u.VjExpression,this);
      }
      
      public Flowable MatchSegmentBinding(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals)
      {
        
        // The segment spans the whole expression with an empty tail, and QueryClosure2's CalcType
        // closure (id 1) reads its first element through SegmentFirst on Values.
        cframe = cframe.addBinding(new Binding(u.Values,new SegmentAtom(exp,Compound.nil)));
        return cframe;
      }
      
      public override Flowable match(Compound exp, Environment env, Globals globals)
      {
        Frame cframe = PairFrame.nil;
        return MatchSegmentBinding(exp,exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Type starts as nil and is forced at once, so it already exists when the GetExpType closure
      /// (id 0) reads it or fills it through CalcType.
      /// </summary>
      public Flowable InitializeTypeBindings(Environment env, Globals globals)
      { 
        
        ((Sexp)env.defineVariable(u.Type,(Compound.nil))).forceAllSolutions();
        return env.defineVariable(u.GetExpType,new QueryClosure2(0,env, globals));
      }
      
      public override void execbody(Environment env, Globals globals)
      { 
        
        InitializeTypeBindings(env,globals).forceAllSolutions();
        // Ids 1, 2 and 3 select QueryClosure2.apply's nested type lookup, its three-argument
        // ForceType call and its DollarBraces argument match. TranslateValue and Trans each
        // receive two defineVariable calls in a row.
        env.defineVariable(u.CalcType,new QueryClosure2(1,env, globals));
        env.defineVariable(u.TranslateValue,new QueryClosure2(2,env, globals));
        env.defineVariable(u.TranslateValue,new QueryClosure2(3,env, globals));
        env.defineVariable(u.Trans,new SpecialFormClosure(0,env, globals));
        env.defineVariable(u.Trans,new SpecialFormClosure(3,env, globals));
      }
      
      public static Flowable DefineFunctor(SymbolAtom functor,Environment env, Globals globals)
      {
        
        env.declareType(u.VjExpression);
        return env.defineVariable(functor,new DefinitionConstructor(env, globals));
      }
      
    }
    
}
