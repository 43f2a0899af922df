/*
 * Registers a runtime type whose instances expose project-information operations to the
 * interpreted language. DeclareTypeConstructor declares the CrsProjectInfo type in an environment
 * and binds the given functor to a new instance; the constructor also binds CrsProjectInfo to that
 * instance. execbody fills an environment with nineteen operator names. Each name is bound to one
 * of five closure classes plus a numeric id that selects the operation inside that class. match
 * accepts exactly one argument and binds it to PThis, the receiver those closures look up.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Closures
{
   public class BuiltinListType : TypeConstructor
{
    /// <summary>
    /// The constructor also defines CrsProjectInfo in env, so after this call both functor and
    /// CrsProjectInfo resolve to the same instance. The result is whatever defineVariable returns
    /// for functor.
    /// </summary>
    public static Flowable DeclareTypeConstructor(SymbolAtom functor,Environment env,Globals globals)
    {
        env.declareType(SymbolNames.CrsProjectInfo);
        return env.defineVariable(functor, new BuiltinListType(env, globals));
    }

    /// <summary>
    /// Each id is the closure's key in its class's apply switch, so equal ids in different classes
    /// mean different operations. For example, id 0 is FindSourceModule in ListOperatorClosure but
    /// GetDocument in ListAccessorClosure. Changing an id here rebinds the name to another
    /// operation.
    /// </summary>
    public override void  execbody(Environment env, Globals globals)
{
 		env.defineVariable(SymbolNames.FindSourceModule, new ListOperatorClosure(0,env, globals));
 		env.defineVariable(SymbolNames.GetSimpObject, new ListOperatorClosure(1,env, globals));
 		env.defineVariable(SymbolNames.GetSourceModuleFolder, new ListOperatorClosure(2,env, globals));
 		env.defineVariable(SymbolNames.GetTargetModuleFolder, new ListOperatorClosure(3,env, globals));
 		env.defineVariable(SymbolNames.GetDocument, new ListAccessorClosure(0,env, globals));
 		env.defineVariable(SymbolNames.GetName, new ListAccessorClosure(1,env, globals));
 		env.defineVariable(SymbolNames.GetFileName, new ListAccessorClosure(2,env, globals));
 		env.defineVariable(SymbolNames.GetDatabaseEnvironment, new ListAccessorClosure(3,env, globals));
 		env.defineVariable(SymbolNames.GetMigrationLog, new ListBuilderClosure(0,env, globals));
 		env.defineVariable(SymbolNames.GetOption, new ListBuilderClosure(1,env, globals));
 		env.defineVariable(SymbolNames.SetStartupModule, new ListBuilderClosure(2,env, globals));
 		env.defineVariable(SymbolNames.GetStartupModule, new ListBuilderClosure(3,env, globals));
 		env.defineVariable(SymbolNames.GetSupportMng, new MixedArityClosure(0,env, globals));
 		env.defineVariable(SymbolNames.GetWin32ApiMng, new MixedArityClosure(1,env, globals));
 		env.defineVariable(SymbolNames.IsKeywordInConflict, new MixedArityClosure(2,env, globals));
 		env.defineVariable(SymbolNames.PrettyPrintFile, new MixedArityClosure(3,env, globals));
 		env.defineVariable(SymbolNames.ShowBeginConvert, new UnaryOperatorClosure(0,env, globals));
 		env.defineVariable(SymbolNames.ShowEndConvert, new UnaryOperatorClosure(1,env, globals));
 		env.defineVariable(SymbolNames.ShowPerformanceStatus, new UnaryOperatorClosure(2,env, globals));
}

/// <summary>
/// Succeeds only for a one-element list. For (x) it returns a frame binding PThis to x. For nil, or
/// for two or more elements, it returns the empty stream, the same failure value the closures'
/// apply methods test for.
/// </summary>
public override Flowable match( Compound exp ,Environment env,Globals globals)
{
Frame f1 = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
 Binding p = new Binding(SymbolNames.PThis, exp.car);
f1 = f1.addBinding(p);
return f1;
}
return KStream.theEmptyStream;

}

/// <summary>
/// The tag goes to the base TypeConstructor, and env and globals are stored in inherited fields.
/// Constructing an instance registers it under CrsProjectInfo in e as a side effect.
/// </summary>
public BuiltinListType(Environment e,Globals g):base(SymbolNames.CrsProjectInfoTag)
{
 env=e;
globals=g;
 type = SymbolNames.CrsProjectInfo;e.defineVariable(SymbolNames.CrsProjectInfo, this);
}

}
}
