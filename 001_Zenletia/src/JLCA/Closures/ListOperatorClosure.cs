/*
 * Implements the module-lookup operations: three getters with no arguments and one search taking a
 * module name. Id 0 binds its single argument to ModuleName and calls
 * CrsProjectInfoFindSourceModule with PThis and that name. Ids 1, 2 and 3 call
 * CrsProjectInfoGetSimpObject, GetSourceModuleFolder and GetTargetModuleFolder with PThis alone.
 * Names resolve in the captured environment extended by a per-call frame. An argument count that
 * does not fit the chosen id falls through to the shared failure branch.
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
public class ListOperatorClosure : ClosureAtom
{
public Flowable InvokeOperatorOne(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetTargetModuleFolder).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

public Flowable InvokeOperatorTwo(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetSourceModuleFolder).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

public Flowable InvokeOperatorThree(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetSimpObject).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

/// <summary>
/// Returns a one-binding frame for exactly one argument and the empty stream otherwise. For
/// example, ("Main") binds ModuleName to "Main", while nil fails.
/// </summary>
public Flowable BindSingleArgFrame(Compound exp ,Environment env,Globals globals)
{
Frame f3 = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
 Binding p = new Binding(SymbolNames.ModuleName, exp.car);
f3 = f3.addBinding(p);
return f3;
}
return KStream.theEmptyStream;

}

/// <summary>
/// BindSingleArgFrame's frame must be adjoined first so ModuleName resolves to this call's
/// argument. The list passed on is (PThis ModuleName).
/// </summary>
public Flowable InvokeWithBoundArg(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoFindSourceModule).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ModuleName).cross(Compound.consFunc, Compound.nil)), null, globals);
}

int closureid = 0;
public ListOperatorClosure(int cid,Environment env,Globals globals):base(env)
{
 closureid = cid;

}

/// <summary>
/// Method names do not follow the ids in order: id 3 runs InvokeOperatorOne (target folder) and id
/// 1 runs InvokeOperatorThree (simple object). Ids outside 0 to 3 return null.
/// </summary>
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
r = InvokeOperatorOne(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
case 2: 
if(args == Compound.nil)
{
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeOperatorTwo(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
case 1: 
if(args == Compound.nil)
{
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeOperatorThree(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
case 0: 
// The only id that takes an argument. A failed bind leaves env2 as the empty stream and r null for
// the failure branch below.
env2 = BindSingleArgFrame(args,env,globals);
if(env2 != KStream.theEmptyStream)r = InvokeWithBoundArg(env.adjoin(env2.getHead()), globals);
break;
}
// When the argument count did not fit, the result depends on exp. CallXOperator gives the empty
// stream, any other symbol is returned as is, and anything else, null included, throws
// UnknownErrorException.
if(env2 == KStream.theEmptyStream) if(exp == SymbolNames.CallXOperator) 	r = KStream.theEmptyStream;
	else if(exp is SymbolAtom) r = exp;
	else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
return r;
}


}
}
