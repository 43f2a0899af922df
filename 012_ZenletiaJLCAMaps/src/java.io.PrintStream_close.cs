/*
 * Matches calls the same way as java_io_PrintStream_checkError, with the same three matchers tried
 * in the same order, but computes different results. A z120477 call on a two-part m20474 target
 * feeds the first bound part through a chain of nested calls. A bare z120497 call builds a
 * five-element argument list for z120789, and anything else yields Compound.nil. Every result
 * comes from applying closures looked up in the environment, so the behaviour depends on what the
 * environment binds to those names.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps {
		public  class java_io_PrintStream_close:ClosureAtom {
//%pswcode =  main_printStream_close_sp(x,args)
//%global args || core: no_global
public java_io_PrintStream_close(Environment env) :base(env) {}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment callEnv=null;
callEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,env);
return Dispatch(callEnv,globals);
}
public Flowable Dispatch(Environment env,Globals globals) {
Sexp x=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
Flowable wildTempFlow;
//%pattern dispatcher for function main_printStream_close_sp
Frame cframe=PairFrame.nil;
if((wildTempFlow=MatchCall(x,cframe,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
// Read from the inside out: m20488 is applied to (value of m20470), m20490 to (that result,
// m20786), m20528 to no arguments, and finally m20526 to (the m20490 result, the m20528 result).
// C# evaluates arguments left to right, so m20528 runs after m20490. The second bound part,
// z120471, is not used here.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20786.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}else if((wildTempFlow=MatchNoArgs(x,cframe,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
// Calls z120789 with five arguments in this order: Globals.FALSE, m20790 applied to (z120791(),
// m20792()), m20786, z120793(), and m20462 applied to (z151). The inner calls run left to right,
// so z120791 runs before m20792 and z120793 runs before m20462.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20786.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}else if((wildTempFlow=MatchFallback(x,PairFrame.nil,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
// Reached only when neither specific case matches. Globals.FALSE is left for the case where even
// the fallback fails.
return Compound.nil;
}else
return Globals.FALSE;
}


public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
public Flowable MatchNoArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null) { 
return MatchEmptyArgs(((Compound)exp).cdr,cframe,env,globals);
}else
return KStream.theEmptyStream;
}
public Flowable MatchEmptyArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp==Compound.nil) { 
return cframe;
}else
return KStream.theEmptyStream;
}
/// <summary>
/// Uses the same shape checks as the checkError matchers. A call matches only with one argument
/// that is an m20474 term with exactly two parts.
/// </summary>
public Flowable MatchCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null) { 
return MatchCallArgs(((Compound)exp).cdr,cframe,env,globals);
}else
return KStream.theEmptyStream;
}
public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
return MatchTarget(exp.car,cframe,env,globals);
}else
return KStream.theEmptyStream;
}
public Flowable MatchTarget(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null) { 
return BindTargetParts(((Compound)exp).cdr,cframe,env,globals);
}else
return KStream.theEmptyStream;
}
public Flowable BindTargetParts(Compound exp,Frame cframe,Environment env,Globals globals) {
// Adds m20470 first and then z120471 to the frame passed down from Dispatch, which starts as
// PairFrame.nil. The bindings exist only in the environment of this one call.
if(exp.Length()==2) { cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
exp=exp.cdr; 
return cframe;
}else
return KStream.theEmptyStream;
}
}
}
