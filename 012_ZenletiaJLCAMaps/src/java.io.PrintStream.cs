/*
 * Wraps a pattern-dispatched function as a closure: apply stores the incoming argument list under
 * m20458, and Dispatch reads its head and tries two cases in order. Neither matcher looks at the
 * expression; each returns the frame it was given. Which case wins therefore depends only on how
 * that frame compares with KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
		public  class java_io_PrintStream:ClosureAtom {
//%pswcode =  main_printStream_sp(x,args)
//%global args || core: no_global
public java_io_PrintStream(Environment env) :base(env) {}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment callEnv=null;
callEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,env);
return Dispatch(callEnv,globals);
}
public Flowable Dispatch(Environment env,Globals globals) {
Sexp x=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
Flowable wildTempFlow;
//%pattern dispatcher for function main_printStream_sp
Frame cframe=PairFrame.nil;
// Tried first. On success the returned frame is adjoined to the environment, and m20462 is applied
// to the list that cross builds from z120909 onto Compound.nil.
if((wildTempFlow=MatchFirstCase(x,PairFrame.nil,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120909.cross(Compound.consFunc,Compound.nil),null,globals);
}else if((wildTempFlow=MatchFallback(x,PairFrame.nil,env,globals))!=KStream.theEmptyStream) { env=env.adjoin((Frame)wildTempFlow.getHead());
// The fallback returns the empty list. Globals.FALSE is returned only when both matchers give back
// KStream.theEmptyStream.
return Compound.nil;
}else
return Globals.FALSE;
}


/// <summary>
/// Ignores expr and returns cframe unchanged. If it succeeds for one input it succeeds for every
/// input, so it has to stay after MatchFirstCase in Dispatch.
/// </summary>
public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
public Flowable MatchFirstCase(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
}
}
