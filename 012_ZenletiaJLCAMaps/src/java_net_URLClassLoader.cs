/*
 * Rewrites a call to the mapped class-loader constructor by rule matching. apply matches the
 * arguments against the m67056 pattern, and z170305 takes the head of that binding as the target.
 * It then tries m70306 and then z170307 in that order. Each rule returns a frame of bindings on
 * success or KStream.theEmptyStream on failure. The first success adjoins its frame to the
 * environment and decides the result; Globals.FALSE is returned if none succeed.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
public class java_net_URLClassLoader : ClosureAtom {
public java_net_URLClassLoader(Environment env) : base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment matchEnv=null;
matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056,args,env);
return z170305(matchEnv,globals);
}//apply

public Flowable z170305(Environment env,Globals globals) {
Sexp ___target=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
Flowable t;Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// m70306 and z170307 return the frame they are handed and put no condition on the target. On this
// path the result is whatever is bound to m67060 in the matched environment.
if((t=m70306(___target,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
}
else if((t=z170307(___target,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return Compound.nil;
}
return Globals.FALSE;
}//z170305
public Flowable z170307(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}//z170307
public Flowable m70306(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}//m70306
}//java_net_URLClassLoader
}//Zenletia.JLCA.Maps
