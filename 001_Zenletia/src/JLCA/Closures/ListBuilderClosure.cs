/*
 * Implements four project-information operations, two nullary and two taking one argument, as
 * closures selected by closureid. Id 0 forwards to CrsProjectInfoGetMigrationLog and id 3 to
 * CrsProjectInfoGetStartupModule, both with only PThis. Id 1 binds its single argument to Name and
 * calls CrsProjectInfoGetOption with PThis and that name. Id 2 binds it to ModuleName and calls
 * CrsProjectInfoSetStartupModule. Each call's frame is adjoined to the captured environment before
 * the forwarding method looks up its symbols.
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
public class ListBuilderClosure : ClosureAtom
{
public Flowable InvokeNullaryOperatorSelf(
Environment env , Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetStartupModule).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

/// <summary>
/// Accepts exactly one argument: (m) yields a frame binding ModuleName to m. Nil or (a b) yields
/// the empty stream, which apply reads as an arity failure.
/// </summary>
public Flowable BindFirstArgFrame( Compound exp ,Environment env,Globals globals)
{
Frame f1 = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
 Binding p = new Binding(SymbolNames.ModuleName, exp.car);
f1 = f1.addBinding(p);
return f1;
}
return KStream.theEmptyStream;

}

/// <summary>
/// The argument list is (PThis ModuleName) in that order. The frame from BindFirstArgFrame must be
/// adjoined first so ModuleName resolves to this call's argument.
/// </summary>
public Flowable InvokeWithFirstArg(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoSetStartupModule).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ModuleName).cross(Compound.consFunc, Compound.nil)), null, globals);
}

/// <summary>
/// Follows the same rule as BindFirstArgFrame but binds Name, the option key passed on to
/// CrsProjectInfoGetOption.
/// </summary>
public Flowable BindSecondArgFrame( Compound exp ,Environment env,Globals globals)
{
Frame f2 = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
 Binding p = new Binding(SymbolNames.Name, exp.car);
f2 = f2.addBinding(p);
return f2;
}
return KStream.theEmptyStream;

}

public Flowable InvokeWithSecondArg(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetOption).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable InvokeZeroArgOperator(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetMigrationLog).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

int closureid = 0;
public ListBuilderClosure(int cid,Environment env,Globals globals):base(env)
{
 closureid = cid;

}

public override  Flowable apply( Compound  args,Flowable exp,Globals globals)
{
Flowable r = null;
Flowable env2 = null;
switch (closureid)
{
case 3: 
if(args == Compound.nil)
{
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeNullaryOperatorSelf(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
case 2: 
// For one-argument ids the frame itself signals success. Anything other than the empty stream has
// its head adjoined and the operation runs. On failure r stays null until the branch below.
env2 = BindFirstArgFrame(args,env,globals);
if(env2 != KStream.theEmptyStream)r = InvokeWithFirstArg(env.adjoin(env2.getHead()), globals);
break;
case 1: 
env2 = BindSecondArgFrame(args,env,globals);
if(env2 != KStream.theEmptyStream)r = InvokeWithSecondArg(env.adjoin(env2.getHead()), globals);
break;
case 0: 
if(args == Compound.nil)
{
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeZeroArgOperator(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
}
// Reached for a wrong argument count in any case. For example, calling id 2 with no arguments
// gives the empty stream when exp is CallXOperator, exp itself if it is another symbol, and
// otherwise an UnknownErrorException.
if(env2 == KStream.theEmptyStream) if(exp == SymbolNames.CallXOperator) 	r = KStream.theEmptyStream;
	else if(exp is SymbolAtom) r = exp;
	else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
return r;
}


}
}
