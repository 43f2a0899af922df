/*
 * Implements four zero-argument getters that forward to project-information functions in the
 * interpreted environment. The closureid given at construction picks the getter in apply: 0
 * document, 1 name, 2 file name, 3 database environment. Each getter looks up the matching
 * CrsProjectInfo function and PThis in the closure's environment, then applies the function to
 * PThis alone. A call with any arguments runs no getter and goes to the shared failure branch at
 * the end of apply.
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
public class ListAccessorClosure : ClosureAtom
{
/// <summary>
/// Builds the argument list by crossing the PThis value with nil through Compound.consFunc, and
/// passes null as the expression. PThis must already be bound in the adjoined environment. The
/// three getters below follow the same pattern.
/// </summary>
public Flowable InvokeNullaryOperatorOne(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetDatabaseEnvironment).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

public Flowable InvokeNullaryOperatorTwo(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetFileName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

public Flowable InvokeNullaryOperatorThree(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

public Flowable InvokeNullaryOperatorFour(Environment env, Globals globals)
{
return env.lookupVariable(SymbolNames.CrsProjectInfoGetDocument).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), null, globals);
}

int closureid = 0;
public ListAccessorClosure(int cid,Environment env,Globals globals):base(env)
{
 closureid = cid;

}

/// <summary>
/// Method names run opposite to the ids: id 3 calls InvokeNullaryOperatorOne and id 0 calls
/// InvokeNullaryOperatorFour. Ids outside 0 to 3 match no case, leave env2 and r null, and return
/// null.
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
  // An empty frame is adjoined so the getter runs in a fresh scope over the captured environment;
  // nullary calls bind no parameters.
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeNullaryOperatorOne(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
case 2: 
if(args == Compound.nil)
{
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeNullaryOperatorTwo(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
case 1: 
if(args == Compound.nil)
{
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeNullaryOperatorThree(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
case 0: 
if(args == Compound.nil)
{
  Frame f = PairFrame.nil;
  env2 = f;
r = InvokeNullaryOperatorFour(env.adjoin(env2.getHead()), globals);
}
else env2 = KStream.theEmptyStream;
break;
}
// Reached only when arguments were supplied. If exp is CallXOperator the result is the empty
// stream, and any other symbol is returned unchanged. Any other exp, including null, raises
// UnknownErrorException with its text or "Out of the language".
if(env2 == KStream.theEmptyStream) if(exp == SymbolNames.CallXOperator) 	r = KStream.theEmptyStream;
	else if(exp is SymbolAtom) r = exp;
	else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
return r;
}


}
}
