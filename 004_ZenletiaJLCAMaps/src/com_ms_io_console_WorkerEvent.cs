/*
 * Closure whose dispatch does not inspect the expression. Both matchers return the frame they are
 * given, so the first branch applies the internal-not-map procedure with no new bindings. The
 * nil-returning fallback is reached only if PairFrame.nil compares equal to
 * KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps.ConsoleSymbols;
namespace Zenletia.JLCA.Maps{
///<summary> class featuring function WorkerEvent </summary>
public class com_ms_io_console_WorkerEvent: ClosureAtom{
public com_ms_io_console_WorkerEvent(Environment env): base(env){}
/// <summary>
/// The arguments are still bound under the expression symbol, so the procedure applied later can
/// reach them through the environment.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment callEnv=null;
callEnv=MUtils.mmpat(Symbols.ExpressionSymbol, args, env);
return Evaluate(callEnv, globals);
}
public Flowable Evaluate(Environment env, Globals globals) {
Sexp exp=env.lookupVariable(Symbols.ExpressionSymbol).getHead();
Flowable stream=null;
Frame frame=PairFrame.nil;
// The expression is read but ignored, so every call takes this branch.
if((stream=MatchAny(exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)stream.getHead());
return env.lookupVariable(Symbols.InternalNotMapSymbol).apply(Compound.nil,null,globals);
}
if((stream=MatchAnyFallback(exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)stream.getHead());
return Compound.nil;
}
return Globals.FALSE;
}
/// <summary>
/// Same body as MatchAny, so it can only matter when MatchAny returns the empty stream.
/// </summary>
public Flowable MatchAnyFallback(Sexp expr, Frame cframe, Environment env, Globals globals){
return cframe;
}
public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals){
return cframe;
}

}//class com_ms_io_console_WorkerEvent

}//namespace Zenletia.JLCA.Maps
