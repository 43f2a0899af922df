/*
 * Closure atoms that run profiling steps of an interpreted program. Each instance keeps the
 * closure id given to its constructor, and apply picks one helper method from that id and the
 * argument list. Helpers run in the captured environment extended by a frame, and call closures
 * looked up by symbol, building their argument lists with cross and consFunc ending in nil. On an
 * argument mismatch, apply returns the empty stream when exp is RuleSymbols.m326, returns exp when
 * it is any other symbol, and otherwise throws UnknownErrorException.
 */
using System;
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;

namespace Zenletia.JLCA.Profiling
{
public class ProfileRunAtom : ClosureAtom
{
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
int dummyId = closureid;
Flowable _tmp_0_ = null;
Flowable _tmp_1_ = null;
// Only id 0 has a case, and it accepts only an empty argument list.
if (dummyId == 0)
{
if ((object)args == (object)Compound.nil)
{
_tmp_1_ = PairFrame.nil;
// An empty frame is adjoined, so the helper works in a new scope on top of the captured
// environment.
_tmp_0_ = this.RunProfiling(env.adjoin((Frame)_tmp_1_.getHead()), globals);
}
else
_tmp_1_ = KStream.theEmptyStream;
}
if ((object)_tmp_1_ == (object)KStream.theEmptyStream)
{
if ((object)exp == (object)RuleSymbols.m326)
_tmp_0_ = KStream.theEmptyStream;
else
if (exp is SymbolAtom)
_tmp_0_ = exp;
else
throw new UnknownErrorException((((object)exp == null) ?  "Out of the language" : ((object)exp).ToString()));
}
return _tmp_0_;
}

/// <summary>
/// Calls m316 with no arguments and passes its result as a one-element list to z1343. That result
/// is defined as z1327 and forced. WriteResults is forced next, so results are written before the
/// z1327 value is returned.
/// </summary>
public Flowable RunProfiling(Environment env, Globals globals)
{
((Sexp)env.defineVariable(RuleSymbols.z1327, env.lookupVariable(RuleSymbols.z1343).apply(env.lookupVariable(RuleSymbols.m316).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals))).forceAllSolutions();
this.WriteResults(env, globals).forceAllSolutions();
return env.lookupVariable(RuleSymbols.z1327);
}

private int closureid = 0;

public ProfileRunAtom(int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;

}

/// <summary>
/// Reads z1327, so it must run after RunProfiling has defined it.
/// </summary>
public Flowable WriteResults(Environment env, Globals globals)
{
// The first string is the value of m146. The second is the string result of m388 applied to the
// list (z1389, z1327). Both go to Utils.WriteProfilingResults, whose result is wrapped back into a
// Flowable.
return ImportUtils.wrapObject((((object)Utils.WriteProfilingResults(ImportUtils.unWrapString(env.lookupVariable(RuleSymbols.m146)), ImportUtils.unWrapString(env.lookupVariable(RuleSymbols.m388).apply(((Sexp)Compound.nil).cross(((InternalFunction)Compound.consFunc), ((Sexp)TranslationConstants.z1389).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(RuleSymbols.z1327).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)))), ((Flowable)null), globals))) as object)),
globals);
}


}

public class ProfileSetupAtom : ClosureAtom
{
public Flowable StartProfiling(Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.z1293).apply(env.lookupVariable(RuleSymbols.m152).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals);
}

public Flowable StopProfiling(Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.z1225).apply(env.lookupVariable(RuleSymbols.m152).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals);
}

public Flowable MakeSingleBinding(Compound exp, Environment env, Globals globals)
{
Frame newFrame = PairFrame.nil;
// Matches only a one-element list. For example, (x) binds m226 to x, while nil or (x y) give the
// empty stream, which apply treats as a mismatch.
if (((((object)exp != (object)Compound.nil) &&
((object)exp.cdr == (object)Compound.nil)))
)
{
newFrame = newFrame.addBinding(new Binding(RuleSymbols.m226, ((Flowable)exp.car)));
return newFrame;
}
else
return KStream.theEmptyStream;
}

public Flowable BuildBindingList(Environment env, Globals globals)
{
// Calls z1221 with the two-element list (m226, result of m152()).
return env.lookupVariable(RuleSymbols.z1221).apply(env.lookupVariable(RuleSymbols.m226).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(RuleSymbols.m152).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals);
}

public Flowable InitializeProfilerState(Environment env, Globals globals)
{
// Each variable gets its own call, so the four values come from separate calls to m140 or m150.
// The first three results are forced here; the last is returned to apply unforced.
env.setVariable(RuleSymbols.m144, env.lookupVariable(RuleSymbols.m140).apply(((Compound)Compound.nil), ((Flowable)null), globals)).forceAllSolutions();
env.setVariable(RuleSymbols.z1145, env.lookupVariable(RuleSymbols.m140).apply(((Compound)Compound.nil), ((Flowable)null), globals)).forceAllSolutions();
env.setVariable(RuleSymbols.z1149, env.lookupVariable(RuleSymbols.m150).apply(((Compound)Compound.nil), ((Flowable)null), globals)).forceAllSolutions();
return env.setVariable(RuleSymbols.z1151, env.lookupVariable(RuleSymbols.m150).apply(((Compound)Compound.nil), ((Flowable)null), globals));
}

private int closureid = 0;

public ProfileSetupAtom(int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;

}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable _tmp_0_ = null;
Flowable _tmp_1_ = null;
// Ids 3 and 2 differ only in calling z1293 or z1225 on the result of m152(). Id 1 is the one case
// that takes an argument.
switch (closureid)
{
case 3:
if ((object)args == (object)Compound.nil)
{
_tmp_1_ = PairFrame.nil;
_tmp_0_ = this.StartProfiling(env.adjoin((Frame)_tmp_1_.getHead()), globals);
}
else
_tmp_1_ = KStream.theEmptyStream;
break;
case 2:
if ((object)args == (object)Compound.nil)
{
_tmp_1_ = PairFrame.nil;
_tmp_0_ = this.StopProfiling(env.adjoin((Frame)_tmp_1_.getHead()), globals);
}
else
_tmp_1_ = KStream.theEmptyStream;
break;
case 1:
_tmp_1_ = this.MakeSingleBinding(args, env, globals);
if ((object)_tmp_1_ != (object)KStream.theEmptyStream)
_tmp_0_ = this.BuildBindingList(env.adjoin((Frame)_tmp_1_.getHead()), globals);
break;
case 0:
if ((object)args == (object)Compound.nil)
{
_tmp_1_ = PairFrame.nil;
_tmp_0_ = this.InitializeProfilerState(env.adjoin((Frame)_tmp_1_.getHead()), globals);
}
else
_tmp_1_ = KStream.theEmptyStream;
break;
}
// This is the same mismatch handling as in ProfileRunAtom.apply.
if ((object)_tmp_1_ == (object)KStream.theEmptyStream)
{
if ((object)exp == (object)RuleSymbols.m326)
_tmp_0_ = KStream.theEmptyStream;
else
if (exp is SymbolAtom)
_tmp_0_ = exp;
else
throw new UnknownErrorException((((object)exp == null) ?  "Out of the language" : ((object)exp).ToString()));
}
return _tmp_0_;
}

}
}
