/*
 * Closure that dispatches one expression for the printVersionInfo mapping. apply binds the
 * arguments to the expression symbol, and Evaluate tries $call, then >>old-params, then a
 * catch-all, each returning a frame or KStream.theEmptyStream. A $call must have a ($dot a b)
 * first argument followed by exactly one more argument bound to p. That second step runs as a
 * continuation: flatmap hands each frame from MatchDot to a GenericInternalFunction, which comes
 * back through call with label 0. An >>old-params form must carry exactly one operand, also bound
 * to p.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps.ConsoleSymbols;
namespace Zenletia.JLCA.Maps{
///<summary> class featuring function printVersionInfo </summary>
public class com_ms_io_console_DefaultConsoleWindow_printVersionInfo: ClosureAtom{
public com_ms_io_console_DefaultConsoleWindow_printVersionInfo(Environment env): base(env){}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment callEnv=null;
callEnv=MUtils.mmpat(Symbols.ExpressionSymbol, args, env);
return Evaluate(callEnv, globals);
}
public Flowable Evaluate(Environment env, Globals globals) {
Sexp exp=env.lookupVariable(Symbols.ExpressionSymbol).getHead();
Flowable stream=null;
Frame frame=PairFrame.nil;
if((stream=MatchCall(exp,frame,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)stream.getHead());
// internal-not-map is applied with no arguments; a, b and p reach it only through the adjoined
// frame.
return env.lookupVariable(Symbols.InternalNotMapSymbol).apply(Compound.nil,null,globals);
}
if((stream=MatchOldParams(exp,frame,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)stream.getHead());
return env.lookupVariable(Symbols.NotMapCallSymbol).apply(Compound.nil,null,globals);
}
// Catch-all: any form matching neither shape yields nil.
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
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OldParamsSymbol))!=null)
return MatchOldParamsArgument(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable MatchOldParamsArgument(Compound exp, Frame cframe, Environment env, Globals globals){
// Example: (>>old-params v) binds p=v; zero or two operands fail.
if(exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(Symbols.PSymbol,(Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol))!=null)
return MatchCallArguments(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
// Only non-empty argument lists are tried; the first argument must be a dot form and the rest is
// checked later by the continuation.
if(exp!=Compound.nil){
Flowable stream=MatchDot(exp.car,cframe,env,globals);
// The state array packs the remaining arguments, env and globals in that order, and call unpacks
// them in that same order for label 0. For ($call ($dot x y) z), MatchDot gives a=x, b=y and the
// continuation receives (z).
return stream.flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,new object[] {exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals){
// The arguments after the dot form must be exactly one element, which is added as p to the frame
// that already holds a and b; ($call ($dot x y)) alone or with two extras fails.
if(exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(Symbols.PSymbol,(Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol))!=null)
return MatchDotOperands(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable MatchDotOperands(Compound exp, Frame cframe, Environment env, Globals globals){
// Example: ($dot x y) binds a=x and b=y; any operand count other than 2 fails.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(Symbols.ASymbol,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.BSymbol,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// The runtime calls this for delayed continuations; arg is the frame produced by the previous
/// matching step. Any label other than 0 returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){
Flowable stream=null;
switch(label){
case 0: stream=BindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
}
return stream;
}

}//class com_ms_io_console_DefaultConsoleWindow_printVersionInfo

}//namespace Zenletia.JLCA.Maps
