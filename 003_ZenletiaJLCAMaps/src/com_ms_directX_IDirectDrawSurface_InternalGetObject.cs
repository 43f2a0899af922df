/*
 * Rewrites one argument expression into a replacement form by trying three patterns in a fixed
 * order. apply binds the arguments against ArgsPattern, and rewrite reads the bound expression
 * back and runs the matchers on it. Each matcher returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure, passing the frame cframe down through nested checks. The
 * frame from the first match is adjoined to the environment before the builder functions are
 * looked up and applied.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Vars = Zenletia.JLCA.Maps.MapSymbols.Vars;
using Atoms = Zenletia.JLCA.Maps.MapSymbols.Atoms;


namespace Zenletia.JLCA.Maps {
public  class com_ms_directX_IDirectDrawSurface_InternalGetObject:ClosureAtom {
public com_ms_directX_IDirectDrawSurface_InternalGetObject(Environment env): base(env) {
}
/// <summary>
/// The environment produced by mmpat carries the ArgsPattern binding that rewrite reads its
/// expression from.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment patternEnv = null;
patternEnv = MUtils.mmpat(Vars.ArgsPattern,args,env);
return rewrite(patternEnv,globals);
}
public Flowable rewrite(Environment env,Globals globals) {
Sexp exp = env.lookupVariable(Vars.ArgsPattern).getHead();
Flowable result = null;
Frame cframe = PairFrame.nil;
// The call form is tried first and the empty call second, because matchAnything accepts any
// expression and must come last.
if((result=matchGetObjectCall(exp,cframe,env,globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
// Builds the target-call form: the converted Target and GetObjectName go to BuildReceiver, and that
// result plus BuildArguments applied to an empty list go to BuildResult. The bound Arguments value
// is never read here.
return env.lookupVariable(Vars.BuildResult).apply(env.lookupVariable(Vars.BuildReceiver).apply(env.lookupVariable(Vars.ConvertTarget).apply(env.lookupVariable(Vars.Target).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Atoms.GetObjectName.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Vars.BuildArguments).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
;
if((result=matchEmptyCall(exp,cframe,env,globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
// Builds the empty-call replacement: BuildDefault receives FALSE, the built type, GetObjectName, the
// empty argument list and a note made from NoteText.
return env.lookupVariable(Vars.BuildDefault).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(Vars.BuildType).apply(env.lookupVariable(Vars.BuildTypeName).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Atoms.GetObjectName.cross(Compound.consFunc,env.lookupVariable(Vars.BuildEmptyArguments).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Vars.BuildNote).apply(Atoms.NoteText.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}
;
// Any expression not taken by the earlier matchers is rewritten to an empty list.
if((result=matchAnything(exp,cframe,env,globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
return Compound.nil;
}
;
return Globals.FALSE;
}
/// <summary>
/// Accepts without inspecting the expression and adds no bindings, so it acts as the catch-all
/// case.
/// </summary>
public Flowable matchAnything(Sexp expr,Frame cframe,Environment env,Globals globals) { return cframe; }


public Flowable matchEmptyCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
// A non-null result means the expression has the EmptyCallFunctor, and its cdr is the argument
// list checked next.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Vars.EmptyCallFunctor)) != null) return matchEmptyArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable matchEmptyArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
// Succeeds only when the call has no arguments, returning the frame unchanged.
if((object)exp == Compound.nil) return cframe;
return KStream.theEmptyStream;
}


public Flowable matchGetObjectCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
// The cdr of a CallFunctor expression holds the call's arguments.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Vars.CallFunctor)) != null) return matchGetObjectArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable matchGetObjectArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
// Requires exactly one argument, a non-empty list whose tail is empty: (x) passes, while () and (x
// y) fail.
if((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) return matchInvocation(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable matchInvocation(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Vars.InvocationFunctor)) != null) return bindInvocation(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable bindInvocation(Compound exp,Frame cframe,Environment env,Globals globals) {
// The invocation must have exactly two parts, the first bound as Target and the second as
// Arguments; (t a) gives Target t and Arguments a, while a three-part list fails.
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(Vars.Target, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Vars.Arguments, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
;
return KStream.theEmptyStream;
}

}}
