/*
 * Dispatches a call on the shape of its argument expression, trying three matchers in a fixed
 * order. MatchCall accepts a z120477 term whose single argument is an m20474 term with exactly two
 * parts, and binds those parts to m20470 and z120471. MatchNoArgs accepts a z120497 term with no
 * arguments, and MatchFallback ignores its input. Each matcher returns a frame on success or
 * KStream.theEmptyStream on failure. Dispatch adjoins the winning frame to the environment before
 * it computes the result.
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
		public  class java_io_PrintStream_checkError:ClosureAtom {
//%pswcode =  main_printStream_checkError_sp(x,args)
//%global args || core: no_global
public java_io_PrintStream_checkError(Environment env) :base(env) {}
/// <summary>
/// mmpat builds the call environment from the closure's env, with the argument list bound to
/// m20458. Dispatch then reads back only the head of that value.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment callEnv=null;
callEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,env);
return Dispatch(callEnv,globals);
}
public Flowable Dispatch(Environment env,Globals globals) {
Sexp x=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
Flowable wildTempFlow;
//%pattern dispatcher for function main_printStream_checkError_sp
Frame cframe=PairFrame.nil;
// The order matters because MatchFallback returns its frame whatever the input is. Moving it ahead
// of the other matchers would hide both specific cases.
if((wildTempFlow=MatchCall(x,cframe,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
// The bindings from MatchCall are adjoined, but the result is simply the value bound to z120507.
// Nothing is applied here.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
}else if((wildTempFlow=MatchNoArgs(x,cframe,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
// For a bare z120497 term with no arguments, m20498 is called with Compound.nil as its argument
// list.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil,null,globals);
}else if((wildTempFlow=MatchFallback(x,PairFrame.nil,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
return Compound.nil;
}else
return Globals.FALSE;
}


public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
public Flowable MatchNoArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
// wfeFunctorCheckExpression returns null when the functor does not match. Otherwise the result is
// treated as a Compound whose cdr is its argument list.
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
public Flowable MatchCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null) { 
return MatchCallArgs(((Compound)exp).cdr,cframe,env,globals);
}else
return KStream.theEmptyStream;
}
public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
// Requires exactly one argument. For (t) it descends into t; for () or (t u) it fails, and
// Dispatch moves on to MatchNoArgs.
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
// Only a two-part target binds: for (a b), m20470 gets a and z120471 gets b, while three parts
// return KStream.theEmptyStream. Each part is cast to Flowable, so an element of another type
// throws InvalidCastException.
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
