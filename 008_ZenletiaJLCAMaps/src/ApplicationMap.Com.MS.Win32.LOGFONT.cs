/*
 * Three ClosureAtom subclasses each turn an incoming call into a rewritten expression. They all
 * work the same way. apply binds the incoming arguments to a pattern variable in a new
 * environment, and evaluate reads that binding back. matchRule then checks the expression's
 * functor against a constant, and matchRuleArgs binds each argument into a frame. On a match the
 * frame is adjoined to the environment, and applyRule runs a side-effect call before building the
 * result from nested applications of environment-bound closures.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Maps a call with a fixed functor and exactly two arguments to a nested call that pairs a
/// transform of the first argument with the constant m13348.
/// </summary>
public class com_ms_win32_LOGFONT_lfWeight: ClosureAtom {
public com_ms_win32_LOGFONT_lfWeight(Environment env):base(env) {}
/// <summary>
/// MUtils.mmpat builds the environment from this.env, the closure's captured environment, so each
/// call gets its own bindings on top of the shared outer scope.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment env=null;
env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
return evaluate(env,globals);
}
/// <summary>
/// Tries the main rule first, then the fallback, and returns Globals.FALSE only when both yield
/// KStream.theEmptyStream.
/// </summary>
public Flowable evaluate(Environment env,Globals globals) {
// getHead takes the first element of what apply bound to m12756; that element is the expression
// the rule is matched against.
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if((result=matchRule(expr,frame,env,globals))!=KStream.theEmptyStream) {
// Success is signalled by returning the frame itself, so getHead on the result yields the frame to
// adjoin.
env=env.adjoin((Frame)result.getHead());
return applyRule(env,globals);
}
else if((result=matchFallback(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
// When the fallback matches, its frame is adjoined, but nothing further is evaluated and the
// result is Compound.nil.
env=env.adjoin((Frame)result.getHead());
return Compound.nil;
}
else return Globals.FALSE;
}
/// <summary>
/// Returns the frame it was given, which evaluate passes as PairFrame.nil; whether that counts as a
/// match depends on how it compares with KStream.theEmptyStream.
/// </summary>
public Flowable matchFallback(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
/// <summary>
/// The first statement applies the closure bound to z112761 to a one-element list holding z113217's
/// value. forceAllSolutions drains that stream for its effects, and its value is discarded; it must
/// finish before the return value is built.
/// </summary>
public Flowable applyRule(Environment env,Globals globals) {
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
// Each cross with Compound.consFunc conses a value onto the list after it, building argument
// lists. The result is z112763 applied to the two-element list made of z112779 applied to the
// first matched argument, followed by m13348.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).cross(Compound.consFunc,(Flowable)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13348.cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals);
}
public Flowable matchRule(Sexp exp,Frame cframe,Environment env,Globals globals) {
// wfeFunctorCheckExpression returns null when the functor differs from z112777; otherwise its cdr,
// which is the argument list, goes on to matchRuleArgs.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return matchRuleArgs(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Accepts exactly two arguments and binds them positionally. For an argument list (a b), z112773
/// gets a and m12774 gets b; a list of one or three elements gives KStream.theEmptyStream.
/// </summary>
public Flowable matchRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}}
/// <summary>
/// Matches the same functor and two-argument shape as the class above; only the constant in the
/// result differs.
/// </summary>
public class com_ms_win32_LOGFONT_lfWidth: ClosureAtom {
public com_ms_win32_LOGFONT_lfWidth(Environment env):base(env) {}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment env=null;
env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
return evaluate(env,globals);
}
public Flowable evaluate(Environment env,Globals globals) {
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if((result=matchRule(expr,frame,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)result.getHead());
return applyRule(env,globals);
}
else if((result=matchFallback(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)result.getHead());
return Compound.nil;
}
else return Globals.FALSE;
}
public Flowable matchFallback(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
/// <summary>
/// Same side-effect call as in the class above, then the same result shape with m13358 in place of
/// m13348.
/// </summary>
public Flowable applyRule(Environment env,Globals globals) {
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).cross(Compound.consFunc,(Flowable)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13358.cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals);
}
public Flowable matchRule(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return matchRuleArgs(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Binding order matters, because applyRule reads z112773, which is the first argument.
/// </summary>
public Flowable matchRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}}
/// <summary>
/// Matches a different functor (z112789) with a single argument and builds a deeper nested result
/// that does not read the matched argument.
/// </summary>
public class com_ms_win32_LOGFONT_LOGFONT: ClosureAtom {
public com_ms_win32_LOGFONT_LOGFONT(Environment env):base(env) {}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment env=null;
env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
return evaluate(env,globals);
}
public Flowable evaluate(Environment env,Globals globals) {
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if((result=matchRule(expr,frame,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)result.getHead());
return applyRule(env,globals);
}
else if((result=matchFallback(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)result.getHead());
return Compound.nil;
}
else return Globals.FALSE;
}
public Flowable matchFallback(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
/// <summary>
/// Runs the same forced side-effect call before building the result.
/// </summary>
public Flowable applyRule(Environment env,Globals globals) {
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
// Reading inside out: z112765 is applied to no arguments, and that result goes to m12764. That
// result is paired with m13218 and passed to z112763. This is then paired with z112793 applied to
// no arguments, passed to m12792, and the single result is passed to z112791.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).cross(Compound.consFunc,(Flowable)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13218.cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross(Compound.consFunc,(Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals);
}
public Flowable matchRule(Sexp exp,Frame cframe,Environment env,Globals globals) {
// The functor checked here is z112789, unlike the two classes above.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null) return matchRuleArgs(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable matchRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
// Requires a non-empty list whose cdr is Compound.nil, that is, exactly one argument. (a) binds
// m12774 to a, while () or (a b) yield KStream.theEmptyStream.
if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}}}
