/*
 * Closure that dispatches a single expression by its shape. apply binds the arguments to the
 * expression symbol, and Evaluate tries three patterns in order, first match wins. ($call ($dot x
 * y)) binds a and b and then applies the internal-not-map procedure. (>>old-params) with no
 * operands applies >>not-map. Any other expression yields nil. Each matcher returns either a frame
 * of bindings or KStream.theEmptyStream for no match.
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
///<summary> class featuring function WorkerEvent.dispatch </summary>
public class com_ms_io_console_WorkerEvent_dispatch: ClosureAtom{
public com_ms_io_console_WorkerEvent_dispatch(Environment env): base(env){}
/// <summary>
/// MUtils.mmpat builds the call environment from the closure's own env, binding the argument list
/// under the expression symbol before dispatch.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment callEnv=null;
callEnv=MUtils.mmpat(Symbols.ExpressionSymbol, args, env);
return Evaluate(callEnv, globals);
}
public Flowable Evaluate(Environment env, Globals globals) {
// The form being dispatched is the first element of whatever the expression symbol is bound to.
Sexp exp=env.lookupVariable(Symbols.ExpressionSymbol).getHead();
Flowable stream=null;
Frame frame=PairFrame.nil;
// The frame a match returns is adjoined to the environment, so the procedure applied next sees a
// and b through the environment rather than as arguments, which is why apply is given
// Compound.nil.
if((stream=MatchCall(exp,frame,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)stream.getHead());
return env.lookupVariable(Symbols.InternalNotMapSymbol).apply(Compound.nil,null,globals);
}
if((stream=MatchOldParams(exp,frame,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)stream.getHead());
return env.lookupVariable(Symbols.NotMapCallSymbol).apply(Compound.nil,null,globals);
}
// Catch-all: it ignores the expression, so any form that is neither shape ends here and yields
// nil.
if((stream=MatchAny(exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)stream.getHead());
return Compound.nil;
}
return Globals.FALSE;
}
public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals){
return cframe;
}
public Flowable MatchOldParams(Sexp exp, Frame cframe, Environment env, Globals globals){
// A non-null result is used as a compound whose cdr holds the operands after the functor.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OldParamsSymbol))!=null)
return MatchEmptyArguments(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals){
// Only a bare (>>old-params) matches; (>>old-params x) gives the empty stream.
if(exp==Compound.nil)
return cframe;
return KStream.theEmptyStream;
}
public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol))!=null)
return MatchCallArgument(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable MatchCallArgument(Compound exp, Frame cframe, Environment env, Globals globals){
// Exactly one argument: ($call d) goes on to check d, while ($call) or ($call d e) fail.
if(exp!=Compound.nil&&exp.cdr==Compound.nil)
return MatchDot(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol))!=null)
return MatchDotOperands(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable MatchDotOperands(Compound exp, Frame cframe, Environment env, Globals globals){
// Example: ($dot x y) has operands (x y) of length 2, so a=x and b=y; ($dot x) or ($dot x y z)
// fail. Each addBinding result is reassigned, so the returned frame holds both bindings.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(Symbols.ASymbol,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.BSymbol,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}

}//class com_ms_io_console_WorkerEvent_dispatch

}//namespace Zenletia.JLCA.Maps
